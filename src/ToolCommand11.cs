using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    /// <summary>
    /// Routes a conduit along the wall from a picked source device to a picked destination device.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class ToolCommand11 : CommandBase2
    {
        protected override Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            UIDocument uiDocument = revit.Application.ActiveUIDocument;
            Document document = uiDocument.Document;
            ElementId sourceId;
            ElementId destinationId;
            try
            {
                sourceId = uiDocument.Selection.PickObject(ObjectType.Element).ElementId;
                destinationId = uiDocument.Selection.PickObject(ObjectType.Element).ElementId;
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return Result.Cancelled;
            }

            var route = new WallConduitRoute(sourceId, destinationId, document);
            var conduitType = (ConduitType)new FilteredElementCollector(document).OfClass(typeof(ConduitType)).FirstElement();
            using (var transaction = new Transaction(document, TransactionName))
            {
                transaction.Start();
                if (!route.CreateConduit(conduitType, document))
                {
                    transaction.RollBack();
                    return Result.Failed;
                }

                transaction.Commit();
            }

            return Result.Succeeded;
        }
    }
}
