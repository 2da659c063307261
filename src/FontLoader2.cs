namespace alleBex
{
    internal static class FontLoader2
    {
        internal static bool Get(ref bool? value) => value.Value;
        internal static bool HasValue(ref bool? value) => value.HasValue;
    }
}
