namespace alleBex
{
    internal static class StaticHolder203
    {
        internal static void Invoke(ParameterPushUpdater updater)
        {
            ParameterPushApplication.Updater = updater;
            updater.Register();
        }
    }
}
