namespace alleBex
{
    internal static class ItemIndexChecker
    {
        internal static char Invoke(string text, int index) => text[index];
        internal static char Call(string text, int index) => text[index];
        internal static char Apply(string text, int index) => text[index];
    }
}
