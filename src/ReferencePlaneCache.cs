using System.Collections;
using DevExpress.XtraTab;

namespace alleBex
{
    internal static class ReferencePlaneCache
    {
        internal static IEnumerable Invoke(XtraTabControl tabControl) => tabControl.TabPages;
    }
}
