/*
 * Holds one shared self-typed reference; sealing makes protected internal behave as internal.
 */
namespace alleBex
{
    internal sealed class HolderDelta
    {
        protected internal static readonly HolderDelta Shared;
    }
}
