namespace alleBex
{
    internal sealed class PartAtom
    {
    }
}
