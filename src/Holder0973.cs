using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0973
    {
        internal static bool Invoke(Face face) => face is PlanarFace;
    }
}
