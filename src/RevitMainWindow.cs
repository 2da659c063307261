using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace alleBex
{
    /// <summary>
    /// The host's main window and the document view frames among its child windows.
    /// </summary>
    internal sealed class RevitMainWindow
    {
        private const int GWL_STYLE = -16;
        private const int WS_CHILD = 0x40000000;
        private const int WS_CAPTION = 0x00C00000;

        private delegate bool EnumWindowsProc(IntPtr handle, IntPtr parameter);

        [DllImport("user32.dll")]
        private static extern bool EnumChildWindows(IntPtr parent, EnumWindowsProc callback, IntPtr parameter);
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr handle, int index);
        [DllImport("user32.dll")]
        private static extern int GetWindowTextLength(IntPtr handle);
        [DllImport("user32.dll")]
        private static extern IntPtr SetFocus(IntPtr handle);
        [DllImport("user32.dll")]
        private static extern bool BringWindowToTop(IntPtr handle);

        internal RevitMainWindow(IntPtr handle)
        {
            Handle = handle;
        }

        internal IntPtr Handle { get; }

        internal IEnumerable<IntPtr> GetChildWindows()
        {
            List<IntPtr> handles = new List<IntPtr>();
            if (Handle != IntPtr.Zero)
                EnumChildWindows(Handle, (handle, parameter) => { handles.Add(handle); return true; }, IntPtr.Zero);
            return handles;
        }

        /// <summary>
        /// A document view frame is a child window with a caption (an MDI child).
        /// </summary>
        internal bool isDocumentViewFrame(IntPtr handle)
        {
            int style = GetWindowLong(handle, GWL_STYLE);
            return (style & WS_CHILD) != 0 && (style & WS_CAPTION) == WS_CAPTION;
        }

        internal int GetTitleLength(IntPtr handle) => GetWindowTextLength(handle);

        internal void Activate(IntPtr handle)
        {
            BringWindowToTop(handle);
            SetFocus(handle);
        }
    }
}
