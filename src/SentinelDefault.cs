/*
 * Declares a sealed marker type that exposes one shared static Instance field.
 */
namespace alleBex
{
    internal sealed class SentinelDefault
    {
        // Members
        protected internal static readonly SentinelDefault Instance;
    }
}
