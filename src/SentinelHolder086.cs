using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static class SentinelHolder086
    {
        internal static GridView Invoke(RepositoryItemGridLookUpEdit properties) => properties.View;
    }
}
