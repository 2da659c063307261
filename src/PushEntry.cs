namespace alleBex
{
    internal sealed class PushEntry
    {
    }
}
