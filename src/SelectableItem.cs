namespace alleBex
{
    internal sealed class SelectableItem
    {
    }
}
