using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Electrical.Revit.Spooling;
using DialogResult = System.Windows.Forms.DialogResult;

namespace alleBex
{
    /// <summary>
    /// Opens the spooling configuration of the active document.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class SpoolingConfigurationCommand : CommandBase2
    {
        protected override Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            ShowConfiguration(revit.Application.ActiveUIDocument.Document);

            return Result.Succeeded;
        }

        internal static DialogResult ShowConfiguration(Document document)
        {
            return JsonDeserializer.Edit<SpoolingConfigurationData>(document);
        }
    }
}
