using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DefinitionAccessor
    {
        internal static int GetIndex(ElementId id) => id.IntegerValue;
    }
}
