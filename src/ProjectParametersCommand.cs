using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Electrical.Revit.Settings;

namespace alleBex
{
    /// <summary>
    /// Opens the project parameters configuration of the active document.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class ProjectParametersCommand : CommandBase2
    {
        protected override Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            JsonDeserializer.Edit<ElectricalProjectParametersConfigurationData>(revit.Application.ActiveUIDocument.Document);

            return Result.Succeeded;
        }
    }
}
