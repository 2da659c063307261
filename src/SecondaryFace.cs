using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SecondaryFace
    {
        internal static PlanarFace Invoke(Sleeve sleeve) => sleeve.Face2;
    }
}
