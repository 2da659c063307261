/*
 * Declares a sealed class holding one internal, static, read-only field of its own type.
 */
namespace alleBex
{
    sealed class ResetToken
    {
        internal static readonly ResetToken Instance;
    }
}
