/*
 * Holds one static read-only field typed as its own sealed class.
 */
namespace alleBex
{
    internal sealed class GraphDefaults
    {
        internal static readonly GraphDefaults Instance;
    }
}
