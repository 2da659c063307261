namespace alleBex
{
    internal sealed class ParameterControl
    {
    }
}
