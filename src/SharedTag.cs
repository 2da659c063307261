using System;
using System.Windows.Forms;

namespace alleBex
{
    internal static class SharedTag
    {
        internal static void Call(Control control, EventHandler handler) => control.Click += handler;
        internal static void Invoke(Control control, EventHandler handler) => control.Click += handler;
        internal static void AddClickHandler(Control control, EventHandler handler) => control.Click += handler;
    }
}
