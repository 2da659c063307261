using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class DateFormatOptions
    {
        internal static SelectionFilter Invoke(SleevePlacementDefinition definition) => definition.HostSelectionFilter;
    }
}
