using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0115
    {
        internal static ElementIntersectsSolidFilter CreateIntersectsFilter(Solid solid) => new ElementIntersectsSolidFilter(solid);
    }
}
