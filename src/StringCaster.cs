namespace alleBex
{
    internal static class StringCaster
    {
        internal static string CastToString(object value) => value as string;
    }
}
