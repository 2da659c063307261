/*
 * Declares a graph contract whose edges expose their endpoints, adding lookups for whether two
 * vertices are adjacent and for the edge or edges joining them.
 */
namespace alleBex
{
    using System.Collections.Generic;

    internal interface IGraph2<TVertex, TEdge> : IIncidenceGraph<TVertex, TEdge>, IGraph5<TVertex, TEdge>, IFilter<TVertex> where TEdge : IEndpoints<TVertex>
    {
        [Metadata]
        bool IsAdjacent([Tracked] TVertex source, [Tracked] TVertex target);

        /// <summary>
        /// Per the annotation, a true result promises a non-null edge and false leaves it null, so
        /// callers can branch on the return value.
        /// </summary>
        [ContractAnnotation("=> true, edge:notnull;=> false, edge:null")]
        [Metadata]
        bool TryGetEdge([Tracked] TVertex source, [Tracked] TVertex target, out TEdge edge);

        [ContractAnnotation("=> true, edges:notnull;=> false, edges:null")]
        [Metadata]
        bool TryGetEdges([Tracked] TVertex source, [Tracked] TVertex target, [Params] out System.Collections.Generic.IEnumerable<TEdge> edges);
    }
}
