using System;
using System.Windows.Forms;

namespace alleBex
{
    internal sealed class NativeWindowWrapper : IWin32Window
    {
    }
}
