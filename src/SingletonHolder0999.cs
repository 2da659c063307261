using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0999
    {
        internal static ElementId GetTypeId(Element element) => element.GetTypeId();
    }
}
