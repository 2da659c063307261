namespace alleBex
{
    internal static class TupleArrayFactory
    {
        internal static (decimal, double)[] CreateArray(int length) => new (decimal, double)[length];
    }
}
