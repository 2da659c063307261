/*
 * Defines a void callback that receives a single edge.
 */
namespace alleBex {
    /// <summary>
    /// Because TEdge is contravariant, a callback over a base edge type can be passed where one
    /// over a derived edge type is expected.
    /// </summary>
    internal delegate void EdgeCallback<TVertex, in TEdge>([Tracked] TEdge edge) where TEdge : IEndpoints<TVertex>;
}
