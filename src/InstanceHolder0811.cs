using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class InstanceHolder0811
    {
        internal static void Invoke(Form form, Size size) => form.Size = size;
    }
}
