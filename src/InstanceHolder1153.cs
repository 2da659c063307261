using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder1153
    {
        internal static FormWindowState Invoke(Form form) => form.WindowState;
    }
}
