using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SentinelHolder115
    {
        internal static object Call(XtraInputBoxArgs args) => args.DefaultResponse;
        internal static object Invoke(XtraInputBoxArgs args) => XtraInputBox.Show(args);
    }
}
