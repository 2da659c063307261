namespace alleBex
{
    internal static class InstanceHolder723
    {
        internal static string Invoke(string text) => text.Trim();
        internal static string Apply(string text) => text.Trim();
        internal static string Clean(string text) => text.Trim();
    }
}
