using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder062
    {
        internal static Transform Invoke(Transform transform) => transform.Inverse;
    }
}
