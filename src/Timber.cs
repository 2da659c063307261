using System.Windows.Forms;

namespace alleBex
{
    internal static class Timber
    {
        internal static void SetOption(Form form, bool value) => form.MaximizeBox = value;
    }
}
