/*
 * Declares a sealed marker type that exposes one shared static Instance field.
 */
namespace alleBex
{
    internal sealed class SentinelNone
    {
        // Members
        protected internal static readonly SentinelNone Instance;
    }
}
