using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class LookUpEditUpdater
    {
        internal static void Update(GridLookUpEdit edit) => edit.Refresh();
    }
}
