using System;
using System.Windows.Forms;

namespace alleBex
{
    /// <summary>
    /// Lets a window handle of the host serve as the owner of a form.
    /// </summary>
    internal sealed class NativeWindowWrapper : IWin32Window
    {
        public NativeWindowWrapper(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }
}
