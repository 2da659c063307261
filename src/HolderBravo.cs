/*
 * Sealed holder of one shared self-typed reference; protected internal acts as internal.
 */
namespace alleBex
{
    internal sealed class HolderBravo
    {
        protected internal static readonly HolderBravo Shared;
    }
}
