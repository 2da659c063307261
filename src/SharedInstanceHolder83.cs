using System.Windows.Forms;

namespace alleBex
{
    internal static class SharedInstanceHolder83
    {
        internal static int Invoke(Control.ControlCollection controls) => controls.Count;
    }
}
