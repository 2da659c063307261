namespace alleBex
{
    internal sealed class SyncUpdaterBuilder
    {
    }
}
