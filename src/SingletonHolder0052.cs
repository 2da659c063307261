using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class SingletonHolder0052
    {
        internal static void SetFlag(RepositoryItemCheckEdit properties, bool value) => properties.AutoWidth = value;
    }
}
