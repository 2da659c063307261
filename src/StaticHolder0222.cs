using alleBex.Core.Revit.UI.Forms;

namespace alleBex
{
    internal static class StaticHolder0222
    {
        internal static ProgressDialogState Get() => new ProgressDialogState();
        
        internal static ProgressDialogState Call() => new ProgressDialogState();
        
        internal static ProgressDialogState Create() => new ProgressDialogState();
    }
}
