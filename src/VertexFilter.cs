/*
 * Declares a predicate delegate, contravariant in T, returning a boolean verdict for each vertex
 * passed.
 */
namespace alleBex
{
    internal delegate bool VertexFilter<in T>([Tracked] T vertex);
}
