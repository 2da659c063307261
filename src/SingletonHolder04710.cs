using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class SingletonHolder04710
    {
        internal static CheckedListBoxItemCollection Invoke(RepositoryItemCheckedComboBoxEdit edit) => edit.Items;
    }
}
