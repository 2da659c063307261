using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SleeveFaceGetter
    {
        internal static PlanarFace Invoke(Sleeve sleeve) => sleeve.Face1;
    }
}
