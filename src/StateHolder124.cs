using DevExpress.Utils;

namespace alleBex
{
    internal static class StateHolder124
    {
        internal static ToolTipControlInfo Invoke(object item, string text) => new ToolTipControlInfo(item, text);
    }
}
