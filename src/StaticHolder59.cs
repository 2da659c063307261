using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class StaticHolder59
    {
        internal static ComboBoxItemCollection Invoke(RepositoryItemComboBox properties) => properties.Items;
    }
}
