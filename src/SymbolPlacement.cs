namespace alleBex
{
    internal sealed class SymbolPlacement
    {
    }
}
