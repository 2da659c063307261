using System;
using DevExpress.XtraGrid.Views.Base;

namespace alleBex
{
    internal static class CategoryVisibilityCache
    {
        internal static void Invoke(ColumnView view, EventHandler handler) => view.DataSourceChanged += handler;
    }
}
