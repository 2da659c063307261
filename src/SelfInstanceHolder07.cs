using System.Collections.Generic;
using System.Windows.Forms;

namespace alleBex
{
    internal static class SelfInstanceHolder07
    {
        internal static void Invoke(IEnumerable<Control> controls, bool autoScroll)
        {
            foreach (ScrollableControl control in System.Linq.Enumerable.OfType<ScrollableControl>(controls))
            {
                control.AutoScroll = autoScroll;
            }
        }
    }
}
