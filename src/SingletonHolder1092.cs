namespace alleBex
{
    internal static class SingletonHolder1092
    {
        internal static ParameterPushUpdater Invoke() => AutoRenumberApplication.AutoRenumberUpdater;
    }
}
