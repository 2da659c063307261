using System;
using System.Windows.Forms;

namespace alleBex
{
    internal static class ComboBoxTypeHolder
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(ComboBox).TypeHandle;
    }
}
