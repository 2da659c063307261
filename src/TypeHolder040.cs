using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class TypeHolder040
    {
        internal static void Invoke(RepositoryItemSpinEdit properties, bool value) => properties.IsFloatValue = value;
    }
}
