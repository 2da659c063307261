using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class SharedInstanceHolder74
    {
        internal static RepositoryItemGridLookUpEdit Invoke(GridLookUpEdit edit) => edit.Properties;
    }
}
