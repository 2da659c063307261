namespace alleBex
{
    internal static class GridDatumCache
    {
        internal static bool Apply(SleeveOpening opening) => opening.IsValid;
    }
}
