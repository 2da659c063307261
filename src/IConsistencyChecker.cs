/*
 * Declares a sealed class with one static instance field and a generic checker contract over
 * vertex and edge types. The contract inherits many graph, storage and event interfaces and adds
 * three vertex-level operations. Every edge type must implement IEndpoints over the same vertex
 * type.
 */
using Autodesk.Revit.DB;
using System.Runtime.ExceptionServices;

namespace alleBex
{
    sealed class StopToken
    {
        internal static readonly StopToken Instance;
    }
    interface IConsistencyChecker<TVertex, TEdge> : IReadable<TVertex, TEdge>, IWritable<TVertex, TEdge>, IEntityIndex<TVertex, TEdge>, IFlushable<TVertex, TEdge>, IGraph5<TVertex, TEdge>, IGraph2<TVertex, TEdge>, IIncidenceGraph<TVertex, TEdge>, IFilter<TVertex>, IObservableList<TVertex>, IVertexContainer<TVertex>, IEntityRepository<TVertex, TEdge>, IItemCollection<TVertex, TEdge>, IExpirable<TVertex, TEdge>, ISnapshot<TVertex, TEdge>, IEventSource<TVertex, TEdge>, IGraph4<TVertex, TEdge>, ILookup2<TVertex, TEdge>, IEdgeGraph<TVertex, TEdge> where TEdge : IEndpoints<TVertex>
    {
        /// <summary>
        /// Of the two parameters, only the edge predicate also carries the ArrayItem attribute;
        /// both are marked Tracked.
        /// </summary>
        int Check([Tracked] TVertex vertex, [Tracked] [ArrayItem] EdgePredicate<TVertex, TEdge>
            edgePredicate);
        void Attach2([Tracked]
            TVertex vertex);
        void Detach([Tracked]
            TVertex vertex);
    }
}
