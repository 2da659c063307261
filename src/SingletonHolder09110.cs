namespace alleBex
{
    internal static class SingletonHolder09110
    {
        internal static SpacingMode Invoke(RecordType settings) => settings.Mode;
    }
}
