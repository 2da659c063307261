using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AccessPolicy2
    {
        internal static double Invoke(LineSegment segment) => new XYZ(segment.Line.GetEndPoint(1).X - segment.Line.GetEndPoint(0).X, segment.Line.GetEndPoint(1).Y - segment.Line.GetEndPoint(0).Y, 0).GetLength();
    }
}
