using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class InstanceHolder0823
    {
        internal static void Invoke(XtraInputBoxArgs args, BaseEdit editor) => args.Editor = editor;
        internal static void Call(XtraInputBoxArgs args, BaseEdit editor) => args.Editor = editor;
    }
}
