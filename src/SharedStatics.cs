/*
 * Exposes one protected internal static read-only field of its own sealed type.
 */
namespace alleBex
{
    internal sealed class SharedStatics
    {
        protected internal static readonly SharedStatics ProtectedInstance;
    }
}
