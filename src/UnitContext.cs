namespace alleBex
{
    internal sealed class UnitContext
    {
    }
}
