using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TransformFirstAxis
    {
        internal static XYZ Invoke(Transform transform) => transform.BasisX;
    }
}
