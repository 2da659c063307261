using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder552
    {
        internal static void Invoke(Surface surface, XYZ point, ref UV uv, ref double distance) => surface.Project(point, out uv, out distance);
    }
}
