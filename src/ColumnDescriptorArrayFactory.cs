namespace alleBex
{
    internal static class ColumnDescriptorArrayFactory
    {
        internal static Sleeve[] CreateColumnDescriptorArray(int length) => new Sleeve[length];
    }
}
