namespace alleBex
{
    internal sealed class ValueRecord
    {
    }
}
