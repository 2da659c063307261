using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class MepPartPointAccessor
    {
        internal static XYZ Get(MepPart part) => (part.Element.Location as LocationPoint)?.Point;
    }
}
