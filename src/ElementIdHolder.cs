using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdHolder
    {
        internal static readonly ElementId CachedElementId = ElementId.InvalidElementId;
    }
}
