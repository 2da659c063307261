using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder1094
    {
        internal static double Invoke(UV uv) => uv.V;
    }
}
