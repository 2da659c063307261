using System.Windows.Forms;

namespace alleBex
{
    internal static class StaticHolder973
    {
        internal static bool Invoke(Form form) => form.IsDisposed;
    }
}
