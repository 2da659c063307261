using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FirstTransformVector
    {
        internal static XYZ Invoke(Transform transform) => transform.Origin;
    }
}
