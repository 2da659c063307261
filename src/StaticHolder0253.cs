using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0253
    {
        internal static bool Invoke(Element element) => element.IsValidObject;
        internal static bool IsValid(Element element) => element.IsValidObject;
    }
}
