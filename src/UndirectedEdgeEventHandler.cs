/*
 * Defines the callback signature for undirected edge events, with the edge type constrained to
 * IEdge over the vertex type.
 */
using System.Xml.Serialization;

namespace alleBex
{
    internal delegate void UndirectedEdgeEventHandler<TVertex, TEdge>([NotNull] object sender, [NotNull] QuikGraph.UndirectedEdgeEventArgs<TVertex, TEdge> args) where TEdge : QuikGraph.IEdge<TVertex>;
}
