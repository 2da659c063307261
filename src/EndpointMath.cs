using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EndpointMath
    {
        internal static XYZ Invoke(Line line, int index) => line.GetEndPoint(index);
        internal static XYZ GetEndPoint(Line line, int index) => line.GetEndPoint(index);
    }
}
