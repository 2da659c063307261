using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class ChildWindowEnumerator
    {
        internal static IEnumerable<IntPtr> Call(RevitMainWindow window) => window.GetChildWindows();
    }
}
