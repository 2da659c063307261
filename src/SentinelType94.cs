using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelType94
    {
        internal static XYZ Get() => XYZ.Zero;
        internal static XYZ InvokeStatic() => XYZ.Zero;
        internal static XYZ Call() => XYZ.Zero;
    }
}
