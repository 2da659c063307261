/*
 * Declares a repository contract that inherits eight interfaces over vertex and edge types and
 * adds edge insertion.
 */
namespace alleBex
{
    internal interface IEntityRepository<TVertex, TEdge> : IObservableList<TVertex>, IVertexContainer<TVertex>, IFilter<TVertex>, IItemCollection<TVertex, TEdge>, IFlushable<TVertex, TEdge>, IGraph5<TVertex, TEdge>, IExpirable<TVertex, TEdge>, ISnapshot<TVertex, TEdge>
        where TEdge : IEndpoints<TVertex>
    {
        /// <summary>
        /// Edges must implement IEndpoints over the vertex type, as the constraint requires.
        /// </summary>
        bool Add2([Tracked] TEdge edge);
        int AddRange2([Tracked] [Params] global::System.Collections.Generic.IEnumerable<TEdge> edges);
    }
}
