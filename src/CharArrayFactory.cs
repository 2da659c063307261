namespace alleBex
{
    internal static class CharArrayFactory
    {
        internal static char[] NewCharArray(int length) => new char[length];
    }
}
