namespace alleBex
{
    internal sealed class RecordType
    {
    }
}
