using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class SingletonHolder0343
    {
        internal static void SetFlag(RepositoryItemCheckEdit properties, bool value) => properties.AllowGrayed = value;
    }
}
