namespace alleBex
{
    internal sealed class PendingItem
    {
    }
}
