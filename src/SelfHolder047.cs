using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class SelfHolder047
    {
        internal static RepositoryItemCheckEdit GetProperties(CheckEdit checkEdit) => checkEdit.Properties;
    }
}
