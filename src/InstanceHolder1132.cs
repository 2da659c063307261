namespace alleBex
{
    internal static class InstanceHolder1132
    {
        private static readonly SessionProperty<bool> setting = new SessionProperty<bool>(nameof(InstanceHolder1132));

        internal static SessionProperty<bool> Get() => setting;
    }
}
