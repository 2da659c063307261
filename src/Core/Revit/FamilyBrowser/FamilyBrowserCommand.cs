using System.Windows.Forms;

namespace alleBex.Core.Revit.FamilyBrowser
{
    internal static class FamilyBrowserCommand
    {
        /// <summary>
        /// Has the family browser load its libraries again.
        /// </summary>
        internal static void ForceReload(IWin32Window owner, bool force) => FamilyBrowserControl.RaiseRevitFamilyLoadEvent();
    }
}
