using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FittingFactory
    {
        internal static FamilyInstance Invoke(Autodesk.Revit.Creation.Document document, Connector connector, Connector otherConnector) => document.NewElbowFitting(connector, otherConnector);
        internal static FamilyInstance CreateFitting(Connector connector, Connector otherConnector) => connector.Owner.Document.Create.NewElbowFitting(connector, otherConnector);
        internal static FamilyInstance CreateFittingWithOptions(Connector connector, Connector otherConnector, bool transition, bool straight) =>
            straight ? (transition ? connector.Owner.Document.Create.NewTransitionFitting(connector, otherConnector) : connector.Owner.Document.Create.NewUnionFitting(connector, otherConnector)) : connector.Owner.Document.Create.NewElbowFitting(connector, otherConnector);
    }
}
