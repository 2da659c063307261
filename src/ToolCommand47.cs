using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Shortcuts;
using alleBex.Core.Revit.Shortcuts.Forms;
using DialogResult = System.Windows.Forms.DialogResult;

namespace alleBex
{
    /// <summary>
    /// Opens the user's shortcuts settings and keeps the shortcuts the user accepts.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class ToolCommand47 : CommandBase2
    {
        protected override Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            using (var dialog = new UserShortcutsSettingsDialog(UserShortcutsSettings.Default.Shortcuts))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    UserShortcutsSettings.Default.Shortcuts = dialog.Shortcuts;
                }
            }

            return Result.Succeeded;
        }
    }
}
