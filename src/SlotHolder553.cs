using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder553
    {
        internal static GeometryObject Invoke(Element element, Reference reference) => element.GetGeometryObjectFromReference(reference);
    }
}
