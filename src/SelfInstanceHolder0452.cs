using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;

namespace alleBex
{
    internal static class SelfInstanceHolder0452
    {
        internal static PopupBaseForm Call(PopupBaseEdit edit) => edit.GetPopupEditForm();
    }
}
