namespace alleBex
{
    internal static class NullableDoubleResetter
    {
        internal static void ResetNullableDouble(ref double? value) => value = null;
    }
}
