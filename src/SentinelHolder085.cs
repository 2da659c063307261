using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;

namespace alleBex
{
    internal static class SentinelHolder085
    {
        internal static EditorButton Call(EditorButtonObjectInfoArgs args) => args.Button;
    }
}
