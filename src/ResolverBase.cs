namespace alleBex
{
    internal abstract class ResolverBase
    {
    }
}
