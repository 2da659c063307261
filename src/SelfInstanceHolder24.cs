using System.Collections.Generic;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class SelfInstanceHolder24
    {
        internal static IEnumerable<SelectionFilterOperation> GetOperations(List<SelectionFilterOperation> ruleGroup) => ruleGroup.AsReadOnly();
    }
}
