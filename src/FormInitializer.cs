using System.Windows.Forms;

namespace alleBex
{
    internal static class FormInitializer
    {
        internal static void SuspendLayout(Control control) => control.SuspendLayout();
    }
}
