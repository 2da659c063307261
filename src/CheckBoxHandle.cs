using System;
using System.Windows.Forms;

namespace alleBex
{
    internal static class CheckBoxHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(CheckBox).TypeHandle;
    }
}
