using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class VectorTransform
    {
        internal static XYZ Apply(XYZ vector) => vector.Negate();
    }
}
