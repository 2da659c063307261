using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TransformSecondAxis
    {
        internal static XYZ Invoke(Transform transform) => transform.BasisY;
    }
}
