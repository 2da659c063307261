using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Strait
    {
        internal static FaceArray Invoke(Solid solid) => solid.Faces;
        internal static FaceArray Apply(Solid solid) => solid.Faces;
    }
}
