using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NullValues
    {
        internal static readonly FamilyInstance CachedFamilyInstance = null;
        internal static readonly FamilyInstance FamilyInstance = null;
    }
}
