using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SecondTransformVector
    {
        internal static XYZ Invoke(Transform transform) => transform.BasisY;
    }
}
