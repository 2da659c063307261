using System;
using DevExpress.XtraVerticalGrid;

namespace alleBex
{
    internal static class InstanceHolder944
    {
        internal static void Call(VGridControl grid, EventHandler handler) => grid.SizeChanged += handler;
    }
}
