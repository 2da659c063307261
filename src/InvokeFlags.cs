namespace alleBex
{
    internal static class InvokeFlags
    {
        internal static readonly bool[] Value = null;
    }
}
