/*
 * Declares a sealed class exposing a single static, read-only field of its own type.
 */
namespace alleBex
{
    sealed class FlagToken
    {
        protected internal static readonly FlagToken Shared;
    }
}
