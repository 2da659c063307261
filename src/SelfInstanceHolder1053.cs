using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder1053
    {
        internal static XYZ Invoke(PlanarFace face) => face.Origin;
    }
}
