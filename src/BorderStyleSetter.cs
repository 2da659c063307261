using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class BorderStyleSetter
    {
        internal static void Set(RadioGroup radioGroup, BorderStyles style) => radioGroup.BorderStyle = style;
    }
}
