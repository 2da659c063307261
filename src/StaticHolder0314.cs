namespace alleBex
{
    internal static class StaticHolder0314
    {
        internal static AutoRenumberApplication.CachedCallbacks Invoke() => new AutoRenumberApplication.CachedCallbacks();
    }
}
