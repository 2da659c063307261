namespace alleBex
{
    internal static class ExportSerializer
    {
        internal static SessionProperty<bool> Get() => SelectionHelper.AllowEnterKeyFinishInSelection;
    }
}
