using alleBex.Core.Revit.LocationArea;

namespace alleBex
{
    internal static class ContextTracker
    {
        internal static bool IsSet(LocationConfigurationData configuration) => configuration.AutoAssignScopeBoxes;
    }
}
