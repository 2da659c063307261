/*
 * Declares a sealed class with one internal static read-only instance field.
 */
namespace alleBex
{
    sealed class SentinelToken
    {
        internal static readonly SentinelToken Instance;
    }
}
