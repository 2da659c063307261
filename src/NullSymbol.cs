using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NullSymbol
    {
        internal static readonly FamilySymbol Value = null;
    }
}
