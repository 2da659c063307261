using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolderSix7
    {
        internal static string Invoke(Definition definition) => definition.Name;
        internal static string Invoke(FabricationDimensionDefinition definition) => definition.Name;
    }
}
