using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder10215
    {
        internal static double ComputeVolume(Solid solid) => solid.Volume;
        internal static double GetVolume(Solid solid) => solid.Volume;
    }
}
