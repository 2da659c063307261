using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementAccessor
    {
        internal static Element Get(ElementGeometry geometry) => geometry.Element;
    }
}
