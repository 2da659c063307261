using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LocationCurveSetter
    {
        internal static void Invoke(LocationCurve location, Curve curve) => location.Curve = curve;
    }
}
