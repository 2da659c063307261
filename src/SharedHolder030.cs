using System.Collections.Generic;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class SharedHolder030
    {
        internal static IEnumerable<SelectionFilterUpdaterRule> Run(RenumberConfigurationData data) => data.ProcessingRules;
    }
}
