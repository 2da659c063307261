using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class VectorCross
    {
        internal static XYZ Invoke(XYZ first, XYZ second) => first.CrossProduct(second);
    }
}
