using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FittingFactory
    {
        internal static FamilyInstance Invoke(Autodesk.Revit.Creation.Document document, Connector connector, Connector otherConnector) => document.NewElbowFitting(connector, otherConnector);
    }
}
