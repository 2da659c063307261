using System.Windows.Forms;

namespace alleBex
{
    internal static class SingletonHolder46
    {
        internal static int Invoke(Form form) => form.Left;
    }
}
