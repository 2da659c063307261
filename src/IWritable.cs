namespace alleBex
{
    internal interface IWritable<TVertex, TEdge> : IFlushable<TVertex, TEdge>, IObservableList<TVertex>, IItemCollection<TVertex, TEdge>
        where TEdge : IEndpoints<TVertex>
    {
    }
}
