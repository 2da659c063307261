using System.Collections.Generic;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class Holder1163
    {
        internal static List<SelectionFilterOperation> GetRuleGroup(SelectionFilter filter) => filter.Rules;
    }
}
