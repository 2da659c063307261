namespace alleBex
{
    internal sealed class SyncTargetType
    {
    }
}
