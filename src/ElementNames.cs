using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementNames
    {
        internal static string GetName(Element element) => element.Name;
    }
}
