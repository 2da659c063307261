namespace alleBex
{
    interface IChangeNotifier<TVertex, TEdge>
        where TEdge : IEndpoints<TVertex>
    {
        event UndirectedEdgeEventHandler<TVertex, TEdge> Changed;
    }
}
