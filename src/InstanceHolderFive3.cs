/*
 * Sealed class exposing one static read-only field typed as itself.
 */
namespace alleBex
{
    internal sealed class InstanceHolderFive3
    {
        internal static readonly InstanceHolderFive3 Instance;
    }
}
