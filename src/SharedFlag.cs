using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SharedFlag
    {
        internal static BaseEdit Call(XtraInputBoxArgs args) => args.Editor;
    }
}
