using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TransformApplier
    {
        internal static XYZ Invoke(Transform transform, XYZ point) => transform.OfPoint(point);
    }
}
