namespace alleBex
{
    internal static class ParameterNameGetter
    {
        internal static string Invoke(string name) => StringNormalizer.Normalize(StringFolder.Fold(name));
    }
}
