namespace alleBex
{
    internal sealed class PartAtomCategory
    {
    }
}
