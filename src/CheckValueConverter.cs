using System.Windows.Forms;

namespace alleBex
{
    internal static class CheckValueConverter
    {
        internal static CheckState Convert(object value) => value is bool isChecked ? (isChecked ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
    }
}
