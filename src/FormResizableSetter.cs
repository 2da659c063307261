using System.Windows.Forms;

namespace alleBex
{
    internal static class FormResizableSetter
    {
        internal static void Apply(Control control, bool performLayout) => control.ResumeLayout(performLayout);
    }
}
