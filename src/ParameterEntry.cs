namespace alleBex
{
    internal sealed class ParameterEntry
    {
    }
}
