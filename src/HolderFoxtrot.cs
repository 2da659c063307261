/*
 * Provides one static read-only reference of its own type to the assembly.
 */
namespace alleBex
{
    internal sealed class HolderFoxtrot
    {
        internal static readonly HolderFoxtrot Instance;
    }
}
