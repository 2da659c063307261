using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0714
    {
        internal static Transform Create(XYZ axis, double angle) => Transform.CreateRotation(axis, angle);
        internal static Transform Invoke(XYZ axis, double angle) => Transform.CreateRotation(axis, angle);
        internal static Transform Get(XYZ axis, double angle) => Transform.CreateRotation(axis, angle);
        internal static Transform Invoke(Line axis, double angle) => Transform.CreateRotationAtPoint(axis.Direction, angle, axis.Origin);
    }
}
