using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InvalidId
    {
        internal static readonly ElementId Default = ElementId.InvalidElementId;
    }
}
