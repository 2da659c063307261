/*
 * Holds one static readonly instance field, which stays null because nothing assigns it.
 */
namespace alleBex;

internal sealed class DefaultHolder {
    internal static readonly DefaultHolder Empty;
}
