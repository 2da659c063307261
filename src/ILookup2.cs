namespace alleBex
{
    internal interface ILookup2<TVertex, TEdge> : IGraph4<TVertex, TEdge>
        where TEdge : IEndpoints<TVertex>
    {
    }
}
