using System;
using System.Windows.Forms;

namespace alleBex
{
    internal static class FormInvoker
    {
        internal static object Invoke(Control control, Action action) => control.Invoke(action);
    }
}
