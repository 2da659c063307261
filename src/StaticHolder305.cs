namespace alleBex
{
    internal static class StaticHolder305
    {
        internal static int Call(string text) => text.Length;
        internal static int Invoke(string text) => text.Length;
        internal static int Apply(string text) => text.Length;
    }
}
