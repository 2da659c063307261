using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class Tag33
    {
        internal static RepositoryItemLookUpEdit Invoke(LookUpEdit lookUpEdit) => lookUpEdit.Properties;
    }
}
