using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class UnboundLineFactory
    {
        internal static Line Apply(XYZ origin, XYZ direction) => Line.CreateUnbound(origin, direction);
    }
}
