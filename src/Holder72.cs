using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class Holder72
    {
        internal static RepositoryItemComboBox Invoke(ComboBoxEdit editor) => editor.Properties;
    }
}
