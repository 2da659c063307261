namespace alleBex
{
    internal static class ManualSleeveDefault
    {
        internal static readonly ManualSleeveParameters Value = null;
    }
}
