using DevExpress.Utils;

namespace alleBex
{
    internal static class ToolTipControllerFactory
    {
        internal static ToolTipController Invoke() => new ToolTipController();
    }
}
