/*
 * Sealed class whose only member is a static read-only field of its own type.
 */
namespace alleBex
{
    internal sealed class SentinelHolderThree
    {
        protected internal static readonly SentinelHolderThree Sentinel;
    }
}
