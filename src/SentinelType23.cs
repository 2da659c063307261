using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelType23
    {
        internal static XYZ Invoke(Transform derivatives) => derivatives.BasisX;
    }
}
