namespace alleBex
{
    internal sealed class ValueGetter
    {
    }
}
