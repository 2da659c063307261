using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder513
    {
        internal static Reference Invoke(PlanarFace face) => face.Reference;
    }
}
