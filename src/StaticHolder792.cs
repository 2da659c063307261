namespace alleBex
{
    internal static class StaticHolder792
    {
        internal static ParameterPushUpdater Invoke() => ParameterPushApplication.Updater;
        internal static ParameterPushUpdater Get() => ParameterPushApplication.Updater;
    }
}
