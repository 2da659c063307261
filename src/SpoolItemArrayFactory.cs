namespace alleBex
{
    internal static class SpoolItemArrayFactory
    {
        internal static ValueHolder2[] CreateArray(int length) => new ValueHolder2[length];
    }
}
