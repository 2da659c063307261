using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Tag75
    {
        internal static double Invoke(UV uv) => uv.U;
    }
}
