namespace alleBex
{
    internal static class SingletonHolder31
    {
        internal static string Invoke(ref int number) => number.ToString();
    }
}
