using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.SelectionFilter.Forms;

namespace alleBex
{
    internal static class TupleItemSelector
    {
        internal static int GetParentOrdinal(IdChange<SelectionFilterOperation, int, int, int> change) => change.Item4;
    }
}
