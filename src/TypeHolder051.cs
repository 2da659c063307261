using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TypeHolder051
    {
        internal static void Invoke(Transform transform, XYZ origin) => transform.Origin = origin;
    }
}
