using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SelfHolder091
    {
        internal static void Invoke(CheckedListBoxControl listBox, bool value) => listBox.CheckOnClick = value;
    }
}
