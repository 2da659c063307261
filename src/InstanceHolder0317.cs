using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.SelectionFilter.Forms;

namespace alleBex
{
    internal static class InstanceHolder0317
    {
        internal static int GetOrdinal(IdChange<SelectionFilterOperation, int, int, int> change) => change.Item2;
    }
}
