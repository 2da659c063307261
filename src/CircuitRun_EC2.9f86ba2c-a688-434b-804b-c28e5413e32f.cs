/*
 * Extends the filter contract with get-only access to vertices, their count and emptiness.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal interface IVertexContainer<T> : IFilter<T>
    {
        bool IsVerticesEmpty { get; }

        int VertexCount { get; }

        [Tracked]
        [Params]
        IEnumerable<T> Vertices { get; }
    }
}
