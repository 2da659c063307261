using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementLocationGetter
    {
        internal static Location Invoke(Element element) => element.Location;
        internal static Location GetLocation(Element element) => element.Location;
    }
}
