namespace alleBex
{
    internal static class IntFormatter
    {
        internal static string Call(ref int value) => value.ToString();
    }
}
