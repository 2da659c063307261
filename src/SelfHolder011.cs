using System;
using System.Windows.Forms;

namespace alleBex
{
    internal static class SelfHolder011
    {
        internal static object Invoke(Control control, Delegate method, object[] arguments) => control.Invoke(method, arguments);
    }
}
