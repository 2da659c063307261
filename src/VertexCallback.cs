namespace alleBex
{
    internal delegate void VertexCallback<T>(T item);
}
