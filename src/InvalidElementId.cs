using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InvalidElementId
    {
        internal static ElementId Get() => ElementId.InvalidElementId;
    }
}
