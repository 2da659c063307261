using System.Windows.Forms;

namespace alleBex
{
    internal static class Sentinel002
    {
        internal static void Invoke(TextBox textBox, bool editable) => textBox.ReadOnly = !editable;
    }
}
