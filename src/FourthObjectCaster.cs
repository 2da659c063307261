using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class FourthObjectCaster
    {
        internal static SyncTargetType Cast(RepositoryItem item) => (SyncTargetType)item;
    }
}
