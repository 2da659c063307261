using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class StaticHolder0892
    {
        internal static ComboBoxEdit Call() => new ComboBoxEdit();
    }
}
