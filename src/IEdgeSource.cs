/*
 * Exposes an EdgeChanged event, restricted to item types that implement IEndpoints of the edge
 * type.
 */
namespace alleBex;

internal interface IEdgeSource<TGraphEdge, TGraphItem>
    where TGraphItem : IEndpoints<TGraphEdge> {
    event EdgeCallback<TGraphEdge, TGraphItem> EdgeChanged;
}
