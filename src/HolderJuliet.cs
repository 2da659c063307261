/*
 * Exposes one static read-only self-typed reference within the assembly.
 */
namespace alleBex
{
    internal sealed class HolderJuliet
    {
        internal static readonly HolderJuliet Instance;
    }
}
