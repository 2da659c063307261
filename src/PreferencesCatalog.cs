using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PreferencesCatalog
    {
        internal static ElementId EmptyId() => ElementId.InvalidElementId;
    }
}
