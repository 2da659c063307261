namespace alleBex
{
    internal sealed class ValueSource
    {
    }
}
