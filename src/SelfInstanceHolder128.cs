using System;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SelfInstanceHolder128
    {
        internal static void Invoke(ComboBoxEdit comboBox, EventHandler handler) => comboBox.SelectedIndexChanged += handler;
    }
}
