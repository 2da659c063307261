namespace alleBex
{
    internal static class SelfHolder108
    {
        internal static int Invoke(ServicePlacementSettings settings) => settings.ServiceId;
    }
}
