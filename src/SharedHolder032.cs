namespace alleBex
{
    internal static class SharedHolder032
    {
        internal static SleeveEnumerator Apply(Sleeve sleeve) => sleeve.PassThrough;
    }
}
