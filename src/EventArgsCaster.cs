using System.Windows.Forms;

namespace alleBex
{
    internal static class EventArgsCaster
    {
        internal static ButtonInfo TryCast(Control control) => control as ButtonInfo;
    }
}
