namespace alleBex
{
    internal static class InstanceHolder06811
    {
        private static readonly SessionProperty<bool> setting = new SessionProperty<bool>(nameof(InstanceHolder06811));

        internal static SessionProperty<bool> Get() => setting;
    }
}
