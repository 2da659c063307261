using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class PriceTable
    {
        internal static bool IsEmpty(SelectionFilter filter) => filter.Categories.Count == 0;
    }
}
