using System;
using DevExpress.XtraGrid;

namespace alleBex
{
    internal static class StaticHolder87
    {
        internal static void Invoke(GridControl grid, EventHandler handler) => grid.DataSourceChanged += handler;
    }
}
