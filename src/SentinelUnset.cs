/*
 * Declares a sealed marker type that exposes one shared static Instance field.
 */
namespace alleBex
{
    internal sealed class SentinelUnset
    {
        // Members
        protected internal static readonly SentinelUnset Instance;
    }
}
