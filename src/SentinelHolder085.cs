using DevExpress.XtraEditors.Controls;
using XE.Drawing;

namespace alleBex
{
    internal static class SentinelHolder085
    {
        internal static EditorButton Call(EditorButtonObjectInfoArgs args) => args.Button;
    }
}
