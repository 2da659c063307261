using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ThirdTransformVector
    {
        internal static XYZ Invoke(Transform transform) => transform.BasisZ;
    }
}
