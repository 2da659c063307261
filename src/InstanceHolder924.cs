using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder924
    {
        internal static Solid Get(Solid solid, Transform transform) => SolidUtils.CreateTransformed(solid, transform);
    }
}
