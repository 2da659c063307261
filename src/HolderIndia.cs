/*
 * Offers one assembly-visible, read-only reference typed as this sealed class.
 */
namespace alleBex
{
    internal sealed class HolderIndia
    {
        internal static readonly HolderIndia Instance;
    }
}
