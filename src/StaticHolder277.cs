using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder277
    {
        internal static double Invoke(WallType wallType) => wallType.Width;
    }
}
