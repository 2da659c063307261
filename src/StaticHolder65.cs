using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class StaticHolder65
    {
        internal static PopupContainerControl Invoke(ExportItem item) => item.ItemsListContainer;
    }
}
