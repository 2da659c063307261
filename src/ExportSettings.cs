using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Library;
using alleBex.Core.Revit.Utilities.Forms;
using alleBex.Core.Revit.Utilities.Model_Data_Exporter_Classes;

namespace alleBex
{
    /// <summary>
    /// Opens the export utility configuration of the active document.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class ExportSettings : CommandBase2
    {
        protected override Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            JsonDeserializer.Edit<ExportUtilityConfigurationData>(revit.Application.ActiveUIDocument.Document);

            return Result.Succeeded;
        }
    }
}
