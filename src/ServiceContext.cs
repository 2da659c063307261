namespace alleBex
{
    internal sealed class ServiceContext
    {
    }
}
