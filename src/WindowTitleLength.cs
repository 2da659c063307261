using System;

namespace alleBex
{
    internal static class WindowTitleLength
    {
        internal static int Call(RevitMainWindow window, IntPtr handle) => window.GetTitleLength(handle);
    }
}
