/*
 * Declares a generic contract over groups of sets with counts, membership, canonical-form and
 * pairwise tests, plus an edge-source contract that raises vertex events.
 */
namespace alleBex
{
    internal interface ICollectionSet<T>
    {
        int SetCount { get; }
        
        int ElementCount { get; }

        void Add([Tracked]T value);
        
        [Metadata]
        [Tracked]
        T Canonicalize([Tracked]T value);
        
        [Metadata]
        bool Contains([Tracked]T value);
        
        bool Overlaps([Tracked]T left, [Tracked]T right);
        
        [Metadata]
        bool AreEquivalent([Tracked]T left, [Tracked]T right);
    }

    /// <summary>
    /// Edges must expose endpoints of the vertex type, and both events take a vertex-typed
    /// callback.
    /// </summary>
    internal interface IObservableMap2<TVertex, TEdge> : IEdgeSource<TVertex, TEdge>
        where TEdge : IEndpoints<TVertex>
    {
        event VertexCallback<TVertex> Added;
        event VertexCallback<TVertex> Removed;
    }
}
