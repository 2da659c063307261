namespace alleBex
{
    internal enum PushValue
    {
    }
}
