/*
 * Declares an internal parameterless delegate type whose invocation returns a TResult value.
 */
namespace alleBex
{
    internal delegate TResult ValueFactory<TResult>();
}
