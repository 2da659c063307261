namespace alleBex
{
    internal static class SingletonHolder0138
    {
        private static readonly SessionProperty<int> setting = new SessionProperty<int>(nameof(SingletonHolder0138));

        internal static SessionProperty<int> Get() => setting;
    }
}
