namespace alleBex
{
    internal sealed class ParameterOptions
    {
    }
}
