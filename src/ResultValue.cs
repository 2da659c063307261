namespace alleBex
{
    internal sealed class ResultValue
    {
    }
}
