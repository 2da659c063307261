namespace alleBex
{
    internal sealed class ParameterPushResult
    {
    }
}
