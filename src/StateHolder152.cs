using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder152
    {
        internal static XYZ Invoke() => XYZ.BasisZ;
        internal static XYZ Get() => XYZ.BasisZ;
        internal static XYZ Call() => XYZ.BasisZ;
    }
}
