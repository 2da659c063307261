using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Spooling.Forms;

namespace alleBex
{
    /// <summary>
    /// Opens the spool manager.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class ToolCommand4 : CommandBase2
    {
        protected override Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            using (var form = new SpoolManager())
            {
                form.ShowDialog();
            }

            return Result.Succeeded;
        }
    }
}
