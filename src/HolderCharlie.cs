/*
 * Exposes one read-only self-typed reference, settable only by static initialization.
 */
namespace alleBex
{
    internal sealed class HolderCharlie
    {
        internal static readonly HolderCharlie Instance;
    }
}
