/*
 * Declares a contract for a graph whose edges expose their endpoints, combining flushing, vertex
 * filtering and incidence access with index lookup, attach and refresh operations.
 */
namespace alleBex

{
	internal interface IEntityIndex<TVertex, TEdge> : IFlushable<TVertex, TEdge>, IGraph5<TVertex, TEdge>, IGraph2<TVertex, TEdge>, IIncidenceGraph<TVertex, TEdge>, IFilter<TVertex>
		where TEdge : IEndpoints<TVertex>
	{

		int LocateIndex([Tracked] TVertex vertex, [Tracked] [ArrayItem] EdgePredicate<TVertex, TEdge> predicate);



		void Attach([Tracked] TVertex vertex);



		void Refresh();
	}
}
