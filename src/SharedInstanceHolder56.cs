using DevExpress.XtraEditors.Repository;
using XE.Mask;

namespace alleBex
{
    internal static class SharedInstanceHolder56
    {
        internal static MaskProperties GetMask(RepositoryItemTextEdit properties) => properties.Mask;
    }
}
