using System.Windows.Forms;

namespace alleBex
{
    internal static class HeathRoute
    {
        internal static Screen[] Get() => Screen.AllScreens;
    }
}
