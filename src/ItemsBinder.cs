using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class ItemsBinder
    {
        internal static void Call(RepositoryItemPopupContainerEdit properties, PopupContainerControl control) => properties.PopupControl = control;
    }
}
