namespace alleBex
{
    internal static class DefaultInstanceHolder077
    {
        private static readonly SessionProperty<bool> setting = new SessionProperty<bool>(nameof(DefaultInstanceHolder077));

        internal static SessionProperty<bool> Get() => setting;
    }
}
