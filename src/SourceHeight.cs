namespace alleBex
{
    internal static class SourceHeight
    {
        internal static double Get(SleeveEnumerator source) => source.Height;
    }
}
