namespace alleBex
{
    internal static class StateHolder54
    {
        internal static SleeveBuilder.DelegateCache Invoke() => new SleeveBuilder.DelegateCache();
    }
}
