using System;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class TypeHolder023
    {
        internal static void Call(ListBoxControl listBox, object dataSource) => listBox.DataSource = dataSource;
    }
}
