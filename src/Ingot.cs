using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Ingot
    {
        internal static Transform Call(XYZ axis, double angle) => Transform.CreateRotation(axis, angle);
        internal static double Invoke(LevelOffsetAssigner assigner) => assigner.OffsetFromLevel;
    }
}
