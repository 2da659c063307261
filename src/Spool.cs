namespace alleBex
{
    internal static class Spool
    {
        internal static void Invoke(ParameterPushUpdater updater) => AutoRenumberApplication.AutoRenumberUpdater = updater;
    }
}
