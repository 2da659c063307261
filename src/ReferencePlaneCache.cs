using DevExpress.XtraTab;

namespace alleBex
{
    internal static class ReferencePlaneCache
    {
        internal static XtraTabPageCollection Invoke(XtraTabControl tabControl) => tabControl.TabPages;
    }
}
