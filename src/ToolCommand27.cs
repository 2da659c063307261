using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Electrical.Revit.RunAlignment;

namespace alleBex
{
    /// <summary>
    /// Opens the run alignment configuration of the active document.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class ToolCommand27 : CommandBase2
    {
        protected override Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            JsonDeserializer.Edit<RunAlignmentConfigurationData>(revit.Application.ActiveUIDocument.Document);

            return Result.Succeeded;
        }
    }
}
