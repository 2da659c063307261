namespace alleBex
{
    internal static class Heath
    {
        internal static int Invoke(char value) => value;
    }
}
