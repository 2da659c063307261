namespace alleBex
{
    internal static class SingletonHolder001
    {
        private static readonly SessionProperty<bool> setting = new SessionProperty<bool>(nameof(SingletonHolder001));

        internal static SessionProperty<bool> Get() => setting;
    }
}
