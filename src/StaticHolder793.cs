namespace alleBex
{
    internal static class StaticHolder793
    {
        internal static void Invoke(bool enabled) => new Logger().SetLevelEnabled(Logger.LogLevel.Debug, enabled);
    }
}
