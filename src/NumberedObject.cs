namespace alleBex
{
    internal sealed class NumberedObject
    {
    }
}
