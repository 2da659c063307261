namespace alleBex
{
    internal static class SessionState
    {
        internal static void Reset() => ConnectorFilters.ClearSelection(ActiveDocumentContext.ActiveUIDocument.Selection);
    }
}
