/*
 * Sealed type exposing a single read-only reference to its own type.
 */
namespace alleBex
{
    internal sealed class HolderEcho
    {
        internal static readonly HolderEcho Instance;
    }
}
