using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class InstanceHolder0576
    {
        internal static RepositoryItemSpinEdit Call() => new RepositoryItemSpinEdit();
    }
}
