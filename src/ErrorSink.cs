using System.Drawing;
using DevExpress.Utils;

namespace alleBex
{
    internal static class ErrorSink
    {
        internal static Point Call(ToolTipControllerGetActiveObjectInfoEventArgs infoArgs) => infoArgs.ControlMousePosition;
    }
}
