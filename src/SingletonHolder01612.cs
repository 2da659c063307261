using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder01612
    {
        internal static string Apply(Element element) => element.Name;
        internal static string GetName(Element element) => element.Name;
        internal static string Invoke(Element element) => element.Name;
    }
}
