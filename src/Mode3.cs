namespace alleBex
{
    internal enum Mode3
    {
    }
}
