using System.Windows.Forms;
using DevExpress.Utils;

namespace alleBex
{
    internal static class ActiveControlGetter
    {
        internal static Control Call(ToolTipControllerGetActiveObjectInfoEventArgs infoArgs) => infoArgs.SelectedControl;
    }
}
