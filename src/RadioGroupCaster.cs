using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class RadioGroupCaster
    {
        internal static RadioGroup TryCastToRadioGroup(Control control) => control as RadioGroup;
    }
}
