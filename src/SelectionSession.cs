using System;

namespace alleBex
{
    internal static class SelectionSession
    {
        internal static void BringToFront(IntPtr handle) => User32.SetForegroundWindow(handle);
    }
}
