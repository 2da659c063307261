using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SharedInstanceHolder114
    {
        internal static void Invoke(XtraInputBoxArgs args, string caption) => args.Caption = caption;
    }
}
