using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTab;

namespace alleBex
{
    internal static class CollectionHolder246
    {
        internal static XtraTabPage[] Invoke(XtraTabPageCollection pages) => pages.Cast<XtraTabPage>().ToArray();
    }
}
