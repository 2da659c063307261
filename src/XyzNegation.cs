using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class XyzNegation
    {
        internal static XYZ Run(XYZ vector) => vector.Negate();
    }
}
