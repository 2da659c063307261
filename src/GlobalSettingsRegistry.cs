using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GlobalSettingsRegistry
    {
        internal static double Invoke(UV uv) => uv.GetLength();
    }
}
