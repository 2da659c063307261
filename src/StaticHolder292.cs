namespace alleBex
{
    internal static class StaticHolder292
    {
        internal static char Invoke(string text, int index) => text[index];
    }
}
