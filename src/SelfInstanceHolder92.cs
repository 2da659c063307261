using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder92
    {
        internal static ElementId Get() => ElementId.InvalidElementId;
        internal static ElementId Create() => ElementId.InvalidElementId;
        internal static ElementId Invoke() => ElementId.InvalidElementId;
    }
}
