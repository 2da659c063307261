using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class GridBehaviorSetter
    {
        internal static void Set(GridOptionsView options, DefaultBoolean value) => options.ShowVerticalLines = value;
    }
}
