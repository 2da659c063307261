using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SingletonHolder0811
    {
        internal static bool Call(ListBoxControl listBox) => listBox.Visible;
    }
}
