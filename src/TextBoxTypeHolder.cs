using System;
using System.Windows.Forms;

namespace alleBex
{
    internal static class TextBoxTypeHolder
    {
        internal static RuntimeTypeHandle GetTextBoxType() => typeof(TextBox).TypeHandle;
    }
}
