using System.Drawing;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class HazeGovernor
    {
        internal static int Call(ListBoxControl listBox, Point point) => listBox.IndexFromPoint(point);
    }
}
