using System.Drawing;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class Marble
    {
        internal static Font Invoke(TextEdit textEdit) => textEdit.Font;
    }
}
