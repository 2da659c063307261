using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class InstanceHolder0989
    {
        internal static string Get(string prompt, string title, string defaultValue, int x, int y) => XtraInputBox.Show(prompt, title, defaultValue);
    }
}
