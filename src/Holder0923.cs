using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class Holder0923
    {
        internal static bool Call(ListBoxControl listBox) => listBox.Visible;
    }
}
