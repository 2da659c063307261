using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class InstanceHolder0729
    {
        internal static TextEdit Create() => new TextEdit();
    }
}
