using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SignedAngle
    {
        internal static double Invoke(XYZ first, XYZ second, XYZ normal) => first.AngleOnPlaneTo(second, normal);
    }
}
