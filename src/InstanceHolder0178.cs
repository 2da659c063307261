namespace alleBex
{
    internal static class InstanceHolder0178
    {
        private static readonly SessionProperty<bool> setting = new SessionProperty<bool>(nameof(InstanceHolder0178));

        internal static SessionProperty<bool> Get() => setting;
    }
}
