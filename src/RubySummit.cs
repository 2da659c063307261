using System.IO;
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class RubySummit
    {
        internal static string Call(StringWriter writer) => writer.ToString();
        internal static string Invoke(CheckedListBoxItem item) => item.Description;
    }
}
