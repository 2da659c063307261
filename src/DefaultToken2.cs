/*
 * Declares a sealed class whose only member is one static, read-only instance field.
 */
namespace alleBex
{
    sealed class DefaultToken2
    {
        internal static readonly DefaultToken2 Instance;
    }
}
