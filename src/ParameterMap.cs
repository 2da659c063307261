namespace alleBex
{
    internal sealed class ParameterMap
    {
    }
}
