using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdHelper
    {
        internal static XYZ Invoke(ElementInfo element) => element.Point;
    }
}
