/*
 * Declares a contract whose implementers raise an event when QuikGraph edges change.
 */
namespace alleBex
{
    interface IChangeNotifier<TVertex, TEdge>
        where TEdge : QuikGraph.IEdge<TVertex>
    {
        event UndirectedEdgeEventHandler<TVertex, TEdge> Changed;
    }
}
