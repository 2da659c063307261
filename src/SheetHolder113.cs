namespace alleBex
{
    internal static class SheetHolder113
    {
        private static readonly SessionProperty<string> setting = new SessionProperty<string>(nameof(SheetHolder113));

        internal static SessionProperty<string> Get() => setting;
    }
}
