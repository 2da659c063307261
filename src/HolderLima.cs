/*
 * Shared self-typed reference; with no subclasses, protected internal means internal.
 */
namespace alleBex
{
    internal sealed class HolderLima
    {
        protected internal static readonly HolderLima Shared;
    }
}
