using System;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class Escarpment
    {
        internal static void Invoke(GridView view, EventHandler handler) => view.DataSourceChanged += handler;
    }
}
