namespace alleBex
{
    internal interface IGraph4<TVertex, TEdge> : IReadable<TVertex, TEdge>, ISnapshot<TVertex, TEdge>
        where TEdge : IEndpoints<TVertex>
    {
    }
}
