using System;

namespace alleBex
{
    internal static class StateHolder61
    {
        internal static RevitMainWindow Invoke() => new RevitMainWindow(ActiveDocumentContext.MainWindowHandle?.Handle ?? IntPtr.Zero);
    }
}
