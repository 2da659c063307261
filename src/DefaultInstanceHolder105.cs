namespace alleBex
{
    internal static class DefaultInstanceHolder105
    {
        internal static string Call(object first, object second) => string.Concat(first, second);
        internal static string Invoke(object first, object second) => string.Concat(first, second);
        internal static string Get(object first, object second) => string.Concat(first, second);
    }
}
