using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class SharedInstanceHolder56
    {
        internal static MaskProperties GetMask(RepositoryItemTextEdit properties) => properties.Mask;
    }
}
