using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GeometryHolder
    {
        internal static readonly GeometryElement GeometryValue = null;
    }
}
