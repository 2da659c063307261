namespace alleBex
{
    internal sealed class OptionSource
    {
    }
}
