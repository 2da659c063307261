namespace alleBex
{
    internal static class InstanceHolder983
    {
        internal static bool Get(Direction directions, Direction direction) => directions.HasFlag(direction);
    }
}
