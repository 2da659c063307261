/*
 * Defines a graph contract whose edges carry endpoints of the vertex type. Callers can list,
 * count, test for or index the edges adjacent to a vertex, and look up or test for an edge between
 * a source and a target vertex.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal interface IVertexEdgeGraph<TVertex, TEdge> : IFilter<TVertex>, IGraph5<TVertex, TEdge> where TEdge : IEndpoints<TVertex>
    {
        /// <summary>
        /// The predicate used to decide whether two edges match.
        /// </summary>
        [Tracked]
        EdgeMatchPredicate<TVertex> EdgeEqualityComparer { get; }

        [Tracked]
        [Params]
        [Metadata]
        IEnumerable<TEdge> GetAdjacentEdges([Tracked] TVertex vertex);

        [Metadata]
        int GetAdjacentEdgeCount([Tracked] TVertex vertex);

        [Metadata]
        bool HasAdjacentEdges([Tracked] TVertex vertex);

        [Tracked]
        [Metadata]
        TEdge GetAdjacentEdge([Tracked] TVertex vertex, int index);

        /// <summary>
        /// Per the annotation, a true result means edge is non-null, and a false result leaves it
        /// null.
        /// </summary>
        [Metadata]
        [ContractAnnotation("=> true, edge:notnull;=> false, edge:null")]
        bool TryGetEdge([Tracked] TVertex source, [Tracked] TVertex target, out TEdge edge);

        [Metadata]
        bool ContainsEdge([Tracked] TVertex source, [Tracked] TVertex target);
    }
}
