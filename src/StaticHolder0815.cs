using System.Windows.Forms;

namespace alleBex
{
    internal static class StaticHolder0815
    {
        internal static int Invoke(Form form) => form.Top;
    }
}
