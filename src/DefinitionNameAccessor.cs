using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DefinitionNameAccessor
    {
        internal static string Invoke(Definition definition) => definition.Name;
    }
}
