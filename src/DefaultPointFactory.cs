using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DefaultPointFactory
    {
        internal static XYZ Invoke() => XYZ.Zero;
    }
}
