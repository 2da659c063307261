namespace alleBex
{
    internal enum ToggleState4
    {
    }
}
