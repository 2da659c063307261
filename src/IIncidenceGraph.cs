/*
 * Declares vertex queries over a graph whose edges carry endpoints: membership, degree, outgoing
 * edges as a sequence or by index, and a try-style lookup.
 */
namespace alleBex
{
    internal interface IIncidenceGraph<TVertex, TEdge> : IGraph5<TVertex, TEdge>, IFilter<TVertex> where TEdge : IEndpoints<TVertex> {
        [Metadata]
        bool ContainsVertex([Tracked] TVertex vertex);
        [Metadata]
        int GetDegree([Tracked] TVertex vertex);
        [Tracked]
        [Params]
        [Metadata]
        System.Collections.Generic.IEnumerable<TEdge> GetOutEdges([Tracked] TVertex vertex);
        /// <summary>
        /// The annotation declares that a true result comes with non-null edges and a false result
        /// with null edges.
        /// </summary>
        [ContractAnnotation("=> true, edges:notnull;=> false, edges:null")]
        [Metadata]
        bool TryGetEdges([Tracked] TVertex vertex, [Params] out System.Collections.Generic.IEnumerable<TEdge> edges);
        [Metadata]
        [Tracked]
        TEdge GetOutEdgeAt([Tracked] TVertex vertex, int index);
    }
}
