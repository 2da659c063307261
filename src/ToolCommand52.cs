using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.QuickTools;

namespace alleBex
{
    /// <summary>
    /// Opens the offset configuration of the active document.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class ToolCommand52 : CommandBase2
    {
        protected override Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            JsonDeserializer.Edit<OffsetConfigurationData>(revit.Application.ActiveUIDocument.Document);

            return Result.Succeeded;
        }
    }
}
