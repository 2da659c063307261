using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RillHolder2
    {
        internal static Transform Invoke(Transform left, Transform right) => left.Multiply(right);
    }
}
