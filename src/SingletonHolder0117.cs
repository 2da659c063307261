using System;
using System.Windows.Forms;

namespace alleBex
{
    internal static class SingletonHolder0117
    {
        internal static Type Invoke(Control control) => control.GetType();
    }
}
