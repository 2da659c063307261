namespace alleBex
{
    internal static class IntValueGetter
    {
        internal static int Invoke(bool value) => value ? 1 : 0;
    }
}
