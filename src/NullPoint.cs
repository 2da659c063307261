using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NullPoint
    {
        internal static readonly XYZ Default = null;
        internal static readonly XYZ Value = null;
    }
}
