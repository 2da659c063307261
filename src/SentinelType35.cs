using DevExpress.Utils;

namespace alleBex
{
    internal static class SentinelType35
    {
        internal static void Call(ToolTipController controller, ToolTipControllerGetActiveObjectInfoEventHandler handler) => controller.GetActiveObjectInfo += handler;
    }
}
