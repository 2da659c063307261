using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0409
    {
        internal static double GetValue(MEPCurve curve) => curve.LevelOffset;
    }
}
