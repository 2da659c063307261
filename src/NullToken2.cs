/*
 * Declares a sealed class whose single member is a static, read-only instance field.
 */
namespace alleBex
{
    sealed class NullToken2
    {
        internal static readonly NullToken2 Instance;
    }
}
