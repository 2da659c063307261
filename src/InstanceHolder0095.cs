using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0095
    {
        internal static void Call(SleeveBuilder builder, Level[] levels) => builder.Levels = levels;
    }
}
