/*
 * Appends a chain to a caller-owned list, keeping insertion order, and exposes a shared reference.
 */
namespace alleBex
{
    internal sealed class HolderGolf
    {
        protected internal static readonly HolderGolf Shared;

        internal static void Append(System.Collections.Generic.List<CurveChain2> chains, CurveChain2 chain) => chains.Add(chain);
    }
}
