using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EmptyInitializer
    {
        internal static readonly (Solid, ClearanceSolidBuilder.SegmentKind)[] Value = null;
    }
}
