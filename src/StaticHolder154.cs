namespace alleBex
{
    internal static class StaticHolder154
    {
        internal static string Apply(string text) => text.ToUpperInvariant();
    }
}
