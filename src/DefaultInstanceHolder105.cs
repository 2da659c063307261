namespace alleBex
{
    internal static class DefaultInstanceHolder105
    {
        internal static string Call(object first, object second) => string.Concat(first, second);
        internal static string Invoke(object first, object second) => string.Concat(first, second);
        internal static string Get(object first, object second) => string.Concat(first, second);
        internal static string ecba29fe325bd10ea72a42ee8b30aed8440(object first, object second) => string.Concat(first, second);
    }
}
