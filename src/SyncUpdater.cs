namespace alleBex
{
    internal sealed class SyncUpdater
    {
    }
}
