using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class MepPartCurveAccessor
    {
        internal static LocationCurve Get(MepPart part) => part.Element.Location as LocationCurve;
    }
}
