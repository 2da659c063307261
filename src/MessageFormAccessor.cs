using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class MessageFormAccessor
    {
        internal static XtraForm GetForm(XtraMessageShowingArgs e) => e.Form;
    }
}
