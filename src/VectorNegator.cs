using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class VectorNegator
    {
        internal static XYZ Execute(XYZ vector) => vector.Negate();
    }
}
