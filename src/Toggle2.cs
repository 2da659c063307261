namespace alleBex
{
    internal enum Toggle2
    {
        Off,
        On
    }
}
