using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class VectorNormalizer
    {
        internal static XYZ Invoke(XYZ vector) => vector.Normalize();
    }
}
