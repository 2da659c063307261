using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SelfHolder0184
    {
        internal static XtraMessageBoxForm Call(XtraMessageShowingArgs args) => args.Form;
        internal static XtraMessageBoxForm Invoke(XtraMessageShowingArgs args) => args.Form;
    }
}
