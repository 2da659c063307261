using DevExpress.XtraEditors.ViewInfo;

namespace alleBex
{
    internal static class StateHolder15
    {
        internal static BaseEditViewInfo Invoke(ExportItem item) => item.ViewInfo;
    }
}
