using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelType96
    {
        internal static XYZ Invoke(PlanarFace face) => face.XVector;
    }
}
