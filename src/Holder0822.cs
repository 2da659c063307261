namespace alleBex
{
    internal static class Holder0822
    {
        internal static int Invoke(string text) => int.Parse(text);
    }
}
