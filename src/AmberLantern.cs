using System;
using System.Windows.Forms;

namespace alleBex
{
    internal static class AmberLantern
    {
        internal static IntPtr Call(IWin32Window window) => window.Handle;
    }
}
