/*
 * Holds one static readonly instance field, which stays null because nothing assigns it.
 */
namespace alleBex;

internal sealed class SelfHolder {
    protected internal static readonly SelfHolder Instance;
}
