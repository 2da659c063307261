using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder021
    {
        internal static Level[] Call(SleeveBuilder builder) => builder.Levels;
    }
}
