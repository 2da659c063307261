using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ec293cbe51648ffe288df715d206ea14770
    {
        internal static bool eca37101bf0782c3b953e864f9aa69cbf50(ElementId firstId, ElementId secondId, Document document) =>
            ConnectorFilters.IsConnected(document.GetElement(firstId), document.GetElement(secondId));
    }
}
