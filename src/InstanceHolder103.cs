namespace alleBex
{
    internal static class InstanceHolder103
    {
        private static readonly SessionProperty<string> setting = new SessionProperty<string>(nameof(InstanceHolder103));

        internal static SessionProperty<string> Get() => setting;
    }
}
