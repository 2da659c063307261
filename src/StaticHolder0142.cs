using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class StaticHolder0142
    {
        internal static Core.Revit.SelectionFilter.SelectionFilter Invoke(SleevePlacementDefinition definition) => definition.HostSelectionFilter;
        internal static Core.Revit.SelectionFilter.SelectionFilter Call(SleevePlacementDefinition definition) => definition.HostSelectionFilter;
    }
}
