using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PlaneCast
    {
        internal static Plane ToPlane(Surface surface) => surface as Plane;
    }
}
