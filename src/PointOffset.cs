using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PointOffset
    {
        internal static XYZ Apply(XYZ point, XYZ offset) => point.Add(offset);
    }
}
