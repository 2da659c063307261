using System.Windows.Forms;

namespace alleBex
{
    internal static class IdListWriter
    {
        internal static void Invoke(string text) => Clipboard.SetText(text);
    }
}
