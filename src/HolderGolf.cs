namespace alleBex
{
    internal sealed class HolderGolf
    {
        protected internal static readonly HolderGolf Shared;
    }
}
