using System.Drawing;
using System.Windows.Forms;

namespace alleBex
{
    internal static class Sentinel2
    {
        internal static Rectangle Invoke(Screen screen) => screen.Bounds;
    }
}
