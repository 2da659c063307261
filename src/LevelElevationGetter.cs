using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LevelElevationGetter
    {
        internal static double Invoke(Level level) => level.Elevation;
    }
}
