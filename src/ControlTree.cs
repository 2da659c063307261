using System.Collections.Generic;
using System.Windows.Forms;

namespace alleBex
{
    internal static class ControlTree
    {
        internal static IEnumerable<Control> GetControls(Control container, bool includeSelf) => container.GetChildControls(includeSelf);
    }
}
