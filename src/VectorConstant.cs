using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class VectorConstant
    {
        internal static XYZ Call() => XYZ.Zero;
    }
}
