using System.Windows.Forms;

namespace alleBex
{
    internal static class TextBoxCaster
    {
        internal static TextBox AsTextBox(Control control) => control as TextBox;
    }
}
