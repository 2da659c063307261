using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0093
    {
        internal static bool Invoke(Face face, UV uv) => face.IsInside(uv);
    }
}
