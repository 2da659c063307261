/*
 * Declares a graph contract whose edges expose TVertex endpoints, adding vertex membership, in-
 * and out-degree queries and outgoing-edge access to the inherited graph interfaces.
 */
namespace alleBex
{
    internal interface IEdgeGraph<TVertex, TEdge> : IGraph2<TVertex, TEdge>, IIncidenceGraph<TVertex, TEdge>, IGraph5<TVertex, TEdge>, IFilter<TVertex> where TEdge : IEndpoints<TVertex>
    {
        [Metadata]
        bool ContainsVertex([Tracked] TVertex vertex);
        [Metadata]
        int OutDegree([Tracked] TVertex vertex);
        [Tracked]
        [Metadata]
        [Params]
        System.Collections.Generic.IEnumerable<TEdge> OutEdges([Tracked] TVertex vertex);
        /// <summary>
        /// A true result guarantees edges is non-null and a false result leaves it null, so callers
        /// need no null check after success.
        /// </summary>
        [ContractAnnotation("=> true, edges:notnull;=> false, edges:null")]
        [Metadata]
        bool TryGetOutEdges([Tracked] TVertex vertex, [Params] out System.Collections.Generic.IEnumerable<TEdge> edges);
        [Metadata]
        [Tracked]
        TEdge GetOutEdge([Tracked] TVertex vertex, int index);
        [Metadata]
        int InDegree([Tracked] TVertex vertex);
    }
}
