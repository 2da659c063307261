using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class PearlAnchor
    {
        internal static RadioGroup Invoke() => new RadioGroup();
    }
}
