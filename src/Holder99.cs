using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder99
    {
        internal static XYZ Invoke(Face face, UV uv) => face.ComputeNormal(uv);
    }
}
