using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class EditorPropertySetter
    {
        internal static void Invoke(Control control, Font font) => control.Font = font;
    }
}
