using DevExpress.Utils;

namespace alleBex
{
    internal static class CrimsonAnchor
    {
        internal static void Call(ToolTipControllerGetActiveObjectInfoEventArgs infoArgs, ToolTipControlInfo info) => infoArgs.Info = info;
    }
}
