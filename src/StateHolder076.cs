namespace alleBex
{
    internal static class StateHolder076
    {
        internal static char Invoke(string text, int index) => text[index];
    }
}
