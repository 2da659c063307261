using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Settings.Forms;

namespace alleBex
{
    /// <summary>
    /// Opens the dialog suppression editor.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class ToolCommand49 : CommandBase2
    {
        protected override Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            using (var form = new DialogSuppressionEditor())
            {
                form.ShowDialog();
            }

            return Result.Succeeded;
        }
    }
}
