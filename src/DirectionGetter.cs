using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DirectionGetter
    {
        internal static XYZ Call(XYZ direction) => direction.Normalize();
    }
}
