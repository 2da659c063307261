using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FloorCast
    {
        internal static Floor AsFloor(Element element) => element as Floor;
    }
}
