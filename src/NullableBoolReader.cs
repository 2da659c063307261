namespace alleBex
{
    internal static class NullableBoolReader
    {
        internal static bool Call(ref bool? value) => value.GetValueOrDefault();
    }
}
