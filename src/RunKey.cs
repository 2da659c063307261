namespace alleBex
{
    internal sealed class RunKey
    {
    }
}
