using System.Windows.Forms;

namespace alleBex
{
    internal static class AxisGauge
    {
        internal static void SetFlag(Form form, bool value) => form.MaximizeBox = value;
    }
}
