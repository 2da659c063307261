namespace alleBex
{
    internal static class ColorPalette
    {
        internal static int Invoke(string text, string value) => text.IndexOf(value);
    }
}
