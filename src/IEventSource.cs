namespace alleBex
{
    internal interface IEventSource<T>
    {
        void Raise(T item);
    }

    internal interface IEventSource<TVertex, TEdge> : IGraph5<TVertex, TEdge>
        where TEdge : IEndpoints<TVertex>
    {
    }
}
