namespace alleBex
{
    internal static class StateHolder113
    {
        internal static SleeveBuilder.DelegateCache Call() => SleeveBuilder.DelegateCache.Instance;
    }
}
