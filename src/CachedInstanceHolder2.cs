using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CachedInstanceHolder2
    {
        internal static Element[] Get(ClearanceSolidBuilder.RunSegment segment) => segment.elements;
    }
}
