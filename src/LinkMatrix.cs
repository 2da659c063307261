using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace alleBex
{
    internal static class LinkMatrix
    {
        internal static Control[] Invoke(IEnumerable<XtraTabPage> pages) => pages.SelectMany(page => page.Controls.Cast<Control>()).ToArray();
    }
}
