namespace alleBex
{
    internal static class FlagArrayHolder
    {
        internal static readonly bool[] Flags = null;
    }
}
