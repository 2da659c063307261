using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class SingletonHolder00911
    {
        internal static char Invoke(RepositoryItemCheckedComboBoxEdit edit) => edit.SeparatorChar;
    }
}
