/*
 * Declares a sealed class that holds only a static, read-only instance field.
 */
namespace alleBex
{
    sealed class StartToken
    {
        internal static readonly StartToken Instance;
    }
}
