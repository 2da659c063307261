using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewCast
    {
        internal static View ToView(Element element) => (View)element;
    }
}
