using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DirectionDefaults
    {
        internal static readonly XYZ Value = null;
    }
}
