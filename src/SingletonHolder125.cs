using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class SingletonHolder125
    {
        internal static void Invoke(RepositoryItemTextEdit properties, bool value) => properties.ReadOnly = value;
        internal static void SetOption(RepositoryItemTextEdit properties, bool value) => properties.ReadOnly = value;
    }
}
