namespace alleBex
{
    internal static class Holder1053
    {
        internal static string Invoke(object first, object second, object third) => string.Concat(first, second, third);
        internal static string Get(object first, object second, object third) => string.Concat(first, second, third);
        internal static string Concat(object first, object second, object third) => string.Concat(first, second, third);

        internal static string Create(object first, object second, object third) => string.Concat(first, second, third);
        internal static string Format(object first, object second, object third) => string.Concat(first, second, third);
        internal static string ecba29fe325bd10ea72a42ee8b30aed8440(object first, object second, object third) => string.Concat(first, second, third);
    }
}
