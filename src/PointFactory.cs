using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PointFactory
    {
        internal static XYZ Create(XYZ point, XYZ offset) => point.Add(offset);
        internal static XYZ Call(XYZ point, XYZ offset) => point.Add(offset);
        internal static XYZ Apply(XYZ point, XYZ offset) => point.Add(offset);
        internal static XYZ Invoke(XYZ point, XYZ offset) => point.Add(offset);
    }
}
