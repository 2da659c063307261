using System.Windows.Forms;

namespace alleBex
{
    internal static class ControlNamer
    {
        internal static void SetName(Control control, string name) => control.Name = name;
        internal static void SetText(Control control, string text) => control.Text = text;
    }
}
