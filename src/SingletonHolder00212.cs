using System.ComponentModel;
using DevExpress.XtraGrid.Views.Base;

namespace alleBex
{
    internal static class SingletonHolder00212
    {
        internal static void Invoke(ColumnView view, CancelEventHandler handler) => view.ShowingEditor += handler;
    }
}
