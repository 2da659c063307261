namespace alleBex
{
    internal static class SleeveOpeningGetter
    {
        internal static SleeveOpening Invoke(Sleeve sleeve) => sleeve.Structure;
    }
}
