namespace alleBex
{
    internal sealed class ReferencedType
    {
    }
}
