using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NegateOf
    {
        internal static XYZ Invoke(XYZ vector) => vector.Negate();
    }
}
