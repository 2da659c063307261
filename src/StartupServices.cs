using System.Windows.Forms;

namespace alleBex
{
    internal static class StartupServices
    {
        internal static void Start() => Application.EnableVisualStyles();
    }
}
