using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class Tag13
    {
        internal static RepositoryItemCheckEdit Call() => new RepositoryItemCheckEdit();
    }
}
