using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.FamilyBrowser.Forms;

namespace alleBex
{
    /// <summary>
    /// Opens the family browser's custom library configuration.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class ToolCommand48 : CommandBase2
    {
        protected override Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            CustomLibraryConfiguration.ShowConfigurationDialog();

            return Result.Succeeded;
        }
    }
}
