using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementGetter
    {
        internal static Element Run(ElementPoint point) => point.Element;
        internal static Element Invoke(Document document, ElementId id) => document.GetElement(id);
        internal static XYZ Invoke(CurveBase curve) => curve.GetStartPoint();
    }
}
