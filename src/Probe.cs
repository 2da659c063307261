namespace alleBex
{
    internal static class Probe
    {
        internal static string Invoke(string text) => text?.Trim();
    }
}
