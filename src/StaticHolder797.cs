namespace alleBex
{
    internal static class StaticHolder797
    {
        internal static string Invoke(ServicePlacementSettings settings) => settings.PlacementType;
    }
}
