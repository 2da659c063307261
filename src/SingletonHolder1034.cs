using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1034
    {
        internal static XYZ Invoke(PlanarFace face) => face.YVector;
    }
}
