using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementValidator
    {
        internal static bool Invoke(Element element) => element.IsValidObject;
        internal static bool IsValid(Element element) => element.IsValidObject;
        internal static bool Execute(Element element) => element.IsValidObject;
        internal static bool Apply(Document document, string familyPath) => document.LoadFamily(familyPath);
    }
}
