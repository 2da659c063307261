using System;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class SelfInstanceHolder071
    {
        internal static IntPtr Call(UIApplication application) => application.MainWindowHandle;
    }
}
