using System.Windows.Forms;

namespace alleBex
{
    internal static class FormOptionSetter
    {
        internal static void SetOption(Form form, bool value) => form.MinimizeBox = value;
    }
}
