using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class OriginSource
    {
        internal static readonly XYZ Value = null;
    }
}
