namespace alleBex
{
    internal sealed class SpoolEntry
    {
    }
}
