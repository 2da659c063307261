namespace alleBex
{
    internal sealed class ParameterPushUpdater
    {
    }
}
