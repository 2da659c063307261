using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementNames
    {
        internal static string GetName(Element element) => element.Name;

        internal static void Refresh(Element element) => element.Document.Regenerate();
    }
}
