namespace alleBex
{
    internal static class ObjectArrayFactory2
    {
        internal static ArrayItem[] CreateObjectArray(int length) => new ArrayItem[length];
    }
}
