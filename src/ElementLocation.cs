using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementLocation
    {
        internal static Location Invoke(Element element) => element.Location;
    }
}
