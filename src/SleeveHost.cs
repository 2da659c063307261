namespace alleBex
{
    internal sealed class SleeveHost
    {
    }
}
