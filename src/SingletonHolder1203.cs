namespace alleBex
{
    internal static class SingletonHolder1203
    {
        internal static void Call(ref (double, double) pair, double first, double second) => pair = (first, second);
    }
}
