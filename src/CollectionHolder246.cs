using System.Collections;
using System.Linq;
using DevExpress.XtraTab;

namespace alleBex
{
    internal static class CollectionHolder246
    {
        internal static XtraTabPage[] Invoke(IEnumerable pages) => pages.OfType<XtraTabPage>().ToArray();
    }
}
