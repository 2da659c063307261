using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdDefaults
    {
        internal static ElementId Invalid => ElementId.InvalidElementId;
    }
}
