using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LineFactory
    {
        internal static Line Invoke(XYZ start, XYZ end) => Line.CreateBound(start, end);
        internal static Line Create(XYZ start, XYZ end) => Line.CreateBound(start, end);
        internal static Line Call(XYZ start, XYZ end) => Line.CreateBound(start, end);
        internal static Line Apply(XYZ start, XYZ end) => Line.CreateBound(start, end);
        internal static Line InvokeStatic(XYZ start, XYZ end) => Line.CreateBound(start, end);
        internal static Line CreateBound(XYZ start, XYZ end) => Line.CreateBound(start, end);
        internal static Line Execute(XYZ start, XYZ end) => Line.CreateBound(start, end);
    }
}
