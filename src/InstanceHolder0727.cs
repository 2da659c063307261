using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class InstanceHolder0727
    {
        internal static RepositoryItemMemoExEdit Call() => new RepositoryItemMemoExEdit();
    }
}
