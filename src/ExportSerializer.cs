namespace alleBex
{
    internal static class ExportSerializer
    {
        private static readonly SessionProperty<bool> setting = new SessionProperty<bool>(nameof(ExportSerializer));

        internal static SessionProperty<bool> Get() => setting;
    }
}
