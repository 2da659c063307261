using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder1082
    {
        internal static BoundingBoxXYZ GetBoundingBox(Element element, View view) => element.get_BoundingBox(view);
        internal static BoundingBoxXYZ Invoke(Element element, View view) => element.get_BoundingBox(view);
    }
}
