namespace alleBex
{
    internal static class Sentinel006
    {
        private static readonly SessionProperty<bool> setting = new SessionProperty<bool>(nameof(Sentinel006));

        internal static SessionProperty<bool> Get() => setting;
    }
}
