namespace alleBex
{
    internal enum ToggleState3
    {
    }
}
