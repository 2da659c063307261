using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class ConstantHolder37
    {
        internal static RepositoryItemTextEdit Call() => new RepositoryItemTextEdit();
    }
}
