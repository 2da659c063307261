using alleBex.Core.Revit.UI.Forms;

namespace alleBex
{
    internal static class StaticHolder0222
    {
        internal static ProgressTrackerDialog Get() => new ProgressTrackerDialog();
        
        internal static ProgressTrackerDialog Call() => new ProgressTrackerDialog();
        
        internal static ProgressTrackerDialog Create() => new ProgressTrackerDialog();
    }
}
