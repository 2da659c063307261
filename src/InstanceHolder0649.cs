using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder0649
    {
        internal static void Invoke(Form form, Point location) => form.Location = location;
    }
}
