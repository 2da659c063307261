namespace alleBex
{
    internal static class ObjectArrayFactory2
    {
        internal static object[] CreateObjectArray(int length) => new object[length];
    }
}
