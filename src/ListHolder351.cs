using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraTab;

namespace alleBex
{
    internal static class ListHolder351
    {
        internal static void Invoke(IEnumerable<XtraTabPage> pages, Color color)
        {
            foreach (XtraTabPage page in pages)
            {
                page.BackColor = color;
            }
        }
    }
}
