/*
 * Sealed class with a single static read-only field of its own type.
 */
namespace alleBex
{
    internal sealed class SentinelHolderTwo
    {
        protected internal static readonly SentinelHolderTwo Sentinel;
    }
}
