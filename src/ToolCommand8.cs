using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Points;

namespace alleBex
{
    /// <summary>
    /// Opens the point generation configuration of the active document.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class ToolCommand8 : CommandBase2
    {
        protected override Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            JsonDeserializer.Edit<PointGenerationData>(revit.Application.ActiveUIDocument.Document);

            return Result.Succeeded;
        }
    }
}
