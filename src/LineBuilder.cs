using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LineBuilder
    {
        internal static Line Call(XYZ start, XYZ end) => Line.CreateBound(start, end);
    }
}
