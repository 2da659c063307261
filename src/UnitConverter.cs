namespace alleBex
{
    internal sealed class UnitConverter
    {
    }
}
