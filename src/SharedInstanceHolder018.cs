using System;

namespace alleBex
{
    internal static class SharedInstanceHolder018
    {
        internal static void Call(RevitMainWindow window, IntPtr handle) => window.Activate(handle);
    }
}
