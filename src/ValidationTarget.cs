using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Electrical.Revit.Settings;

namespace alleBex
{
    /// <summary>
    /// Opens the selection configuration of the active document.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class ValidationTarget : CommandBase2
    {
        protected override Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            JsonDeserializer.Edit<SelectionConfigurationData>(revit.Application.ActiveUIDocument.Document);

            return Result.Succeeded;
        }
    }
}
