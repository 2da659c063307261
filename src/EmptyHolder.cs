/*
 * Holds one static readonly field, which stays null because nothing assigns it.
 */
namespace alleBex;

internal sealed class EmptyHolder {
    internal static readonly EmptyHolder Empty;
}
