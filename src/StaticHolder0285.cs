using System;
using System.Windows.Forms;

namespace alleBex
{
    internal static class StaticHolder0285
    {
        internal static IAsyncResult Invoke(Control control, Action action) => control.BeginInvoke(action);
    }
}
