/*
 * Holds one static readonly instance field, which stays null because nothing assigns it.
 */
namespace alleBex;

internal sealed class RootHolder {
    protected internal static readonly RootHolder Instance;
}
