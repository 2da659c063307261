using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AxisHolder
    {
        internal static Line Get(XYZ origin, XYZ direction) => Line.CreateUnbound(origin, direction);
    }
}
