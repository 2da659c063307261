/*
 * Sealed type holding a single read-only reference to its own type.
 */
namespace alleBex
{
    internal sealed class HolderKilo
    {
        internal static readonly HolderKilo Instance;
    }
}
