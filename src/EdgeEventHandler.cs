/*
 * Defines a handler type for events whose arguments are typed by vertex and edge.
 */
using QuikGraph;

namespace alleBex
{
    /// <summary>
    /// TEdge must be a QuikGraph edge over the same TVertex.
    /// </summary>
    internal delegate void EdgeEventHandler<TVertex, TEdge>([NotNull] object sender, [NotNull] EdgeEventArgs<TVertex, TEdge> args) where TEdge : IEdge<TVertex>;
}
