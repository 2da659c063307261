namespace alleBex
{
    internal sealed class SleeveLayoutOptions
    {
    }
}
