/*
 * Exposes one protected internal static read-only field of its own sealed type.
 */
namespace alleBex
{
    internal sealed class SharedConstants
    {
        protected internal static readonly SharedConstants ProtectedInstance;
    }
}
