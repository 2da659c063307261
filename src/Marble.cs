using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class Marble
    {
        internal static AppearanceObject Invoke(TextEdit textEdit) => textEdit.Properties.Appearance;
    }
}
