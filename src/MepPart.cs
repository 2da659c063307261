namespace alleBex
{
    internal sealed class MepPart
    {
    }
}
