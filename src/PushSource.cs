namespace alleBex
{
    internal sealed class PushSource
    {
    }
}
