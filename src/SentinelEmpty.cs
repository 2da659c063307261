/*
 * Declares a sealed marker type that exposes one shared static Instance field.
 */
namespace alleBex
{
    internal sealed class SentinelEmpty
    {
        // Members
        protected internal static readonly SentinelEmpty Instance;
    }
}
