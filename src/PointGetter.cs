using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PointGetter
    {
        internal static XYZ Run(ElementPoint elementPoint) => elementPoint.Point;
    }
}
