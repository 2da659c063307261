namespace alleBex
{
    internal sealed class UpdaterTriggerBuilder
    {
    }
}
