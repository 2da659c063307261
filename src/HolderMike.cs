/*
 * Holds one read-only self-typed reference, settable only during static initialization.
 */
namespace alleBex
{
    internal sealed class HolderMike
    {
        internal static readonly HolderMike Instance;
    }
}
