using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder30
    {
        internal static XYZ Call(Transform transform) => transform.BasisZ;
        internal static XYZ GetValue(Transform transform) => transform.BasisZ;
        internal static XYZ Invoke(Transform transform) => transform.BasisZ;
        internal static XYZ Get(Transform transform) => transform.BasisZ;
    }
}
