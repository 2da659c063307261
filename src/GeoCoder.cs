using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GeoCoder
    {
        internal static XYZ Invoke(XYZ point) => point.Negate();
        internal static XYZ Get(XYZ point) => point.Negate();
        internal static XYZ Call(XYZ point) => point.Negate();
    }
}
