namespace alleBex
{
    internal static class SelfInstanceHolder0252
    {
        internal static PlacePointCommand.GridSelectors Get() => new PlacePointCommand.GridSelectors();
    }
}
