using DevExpress.XtraGrid.Views.Base;

namespace alleBex
{
    internal static class SingletonHolder04712
    {
        internal static void Invoke(ColumnView view, CellValueChangedEventHandler handler) => view.CellValueChanged += handler;
    }
}
