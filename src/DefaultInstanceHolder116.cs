using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.SelectionFilter.Forms;

namespace alleBex
{
    internal static class DefaultInstanceHolder116
    {
        internal static SelectionFilterOperand GetSelectedOperand(SelectionFilterDesigner designer) => designer.SelectedOperand;
    }
}
