namespace alleBex
{
    internal static class SharedHolder0483
    {
        private static readonly SessionProperty<bool> setting = new SessionProperty<bool>(nameof(SharedHolder0483));

        internal static SessionProperty<bool> Get() => setting;
    }
}
