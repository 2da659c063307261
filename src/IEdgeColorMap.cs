/*
 * Contract exposing a color for each edge, keyed by the edge objects.
 */
using System.Collections.Generic;
using QuikGraph;

namespace alleBex
{
    internal interface IEdgeColorMap<TVertex, TEdge>
        where TEdge : IEndpoints<TVertex>
    {
        /// <summary>
        /// The property is marked as never returning null.
        /// </summary>
        [NotNull]
        IDictionary<TEdge, GraphColor> EdgesColors { get; }
    }
}
