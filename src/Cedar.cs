using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Cedar
    {
        internal static Parameter LookupParameter(Element element, string name) => element.LookupParameter(name);
    }
}
