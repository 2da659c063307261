using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class StaticHolder652
    {
        internal static void Invoke(XtraInputBoxArgs args, string caption) => args.Caption = caption;
        internal static void Call(XtraInputBoxArgs args, string caption) => args.Caption = caption;
    }
}
