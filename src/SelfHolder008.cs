namespace alleBex
{
    internal static class SelfHolder008
    {
        internal static ControlBindings.CachedDelegates Call() => new ControlBindings.CachedDelegates();
    }
}
