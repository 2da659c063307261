using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class SelfHolder1164
    {
        internal static void Invoke(ComboBoxItemCollection items, object[] values) => items.AddRange(values);
    }
}
