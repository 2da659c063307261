using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DefinitionIdAccessor
    {
        internal static ElementId Invoke(InternalDefinition definition) => definition.Id;
    }
}
