namespace alleBex
{
    internal static class StaticHolder22
    {
        private static readonly SessionProperty<SelectionPromptPositionOptions> setting = new SessionProperty<SelectionPromptPositionOptions>(nameof(StaticHolder22));

        internal static SessionProperty<SelectionPromptPositionOptions> Get() => setting;
    }
}
