namespace alleBex
{
    internal static class CharFromInt
    {
        internal static char Call(int value) => (char)value;
    }
}
