/*
 * Declares a sealed class whose only member is one shared static, read-only field.
 */
namespace alleBex
{
    sealed class ErrorToken
    {
        protected internal static readonly ErrorToken Shared;
    }
}
