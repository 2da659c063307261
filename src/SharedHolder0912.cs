using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SharedHolder0912
    {
        internal static void Invoke(XtraInputBoxArgs args, XtraMessageShowingEventHandler handler) => args.Showing += handler;
        internal static void Call(XtraInputBoxArgs args, XtraMessageShowingEventHandler handler) => args.Showing += handler;
    }
}
