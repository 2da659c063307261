using System.Text;
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class StringBuilderText
    {
        internal static string Invoke(StringBuilder builder) => builder.ToString();
        internal static string GetText(CheckedListBoxItem item) => item.ToString();
    }
}
