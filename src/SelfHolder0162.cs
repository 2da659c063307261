using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0162
    {
        internal static XYZ Invoke(Transform transform, XYZ vector) => transform.OfVector(vector);
        internal static XYZ Get(Transform transform, XYZ vector) => transform.OfVector(vector);
    }
}
