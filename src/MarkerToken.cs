/*
 * Declares a sealed class with one shared static, read-only field of its own type.
 */
namespace alleBex
{
    sealed class MarkerToken
    {
        protected internal static readonly MarkerToken Shared;
    }
}
