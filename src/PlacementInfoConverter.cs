namespace alleBex
{
    internal static class PlacementInfoConverter
    {
        internal static PlacementInfo Invoke(BranchPlacementContext context) => context.Placement;
    }
}
