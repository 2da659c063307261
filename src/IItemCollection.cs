/*
 * Defines an edge collection over vertices that combines several capability interfaces with add
 * and remove operations, each paired with an added or removed event.
 */
namespace alleBex
{
    /// <summary>
    /// The constraint requires every edge type to implement IEndpoints over the same vertex type.
    /// </summary>
    internal interface IItemCollection<TVertex, TEdge> : IFlushable<TVertex, TEdge>,
        IGraph5<TVertex, TEdge>,
        IExpirable<TVertex, TEdge>,
        ISnapshot<TVertex, TEdge>,
        IVertexContainer<TVertex>,
        IFilter<TVertex> where TEdge : IEndpoints<TVertex>
    {
        bool Add([Tracked] TEdge edge);
        event EdgeCallback<TVertex, TEdge> ItemAdded;

        int AddRange([Params] [Tracked] System.Collections.Generic.IEnumerable<TEdge> edges);

        bool Remove([Tracked] TEdge edge);
        event EdgeCallback<TVertex, TEdge> ItemRemoved;

        int RemoveAll([Tracked] [ArrayItem] EdgePredicate<TVertex, TEdge> predicate);
    }
}
