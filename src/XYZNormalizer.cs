using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class XYZNormalizer
    {
        internal static XYZ Invoke(XYZ vector) => vector.Normalize();
    }
}
