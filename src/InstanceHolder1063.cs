using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1063
    {
        internal static double Apply(Level level) => level.Elevation;
        internal static double Call(Level level) => level.Elevation;
    }
}
