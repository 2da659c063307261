using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NameGetter
    {
        internal static string Invoke(Element element) => element.Name;
        internal static string Invoke(FillPattern pattern) => pattern.Name;
        internal static string Get(Element element) => element.Name;
    }
}
