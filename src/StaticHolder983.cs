using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder983
    {
        internal static ElementOwnerViewFilter Create(ElementId viewId) => new ElementOwnerViewFilter(viewId);
    }
}
