namespace alleBex
{
    internal static class DefaultInstanceHolder114
    {
        internal static SessionProperty<bool> Get() => SelectionHelper.AllowEnterKeyFinishInSelection;
    }
}
