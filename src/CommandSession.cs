namespace alleBex
{
    internal static class CommandSession
    {
        internal static void Refresh() => ActiveDocumentContext.ActiveUIDocument?.RefreshActiveView();
    }
}
