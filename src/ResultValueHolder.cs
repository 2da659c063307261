namespace alleBex
{
    internal static class ResultValueHolder
    {
        internal static readonly ResultValue Result = null;
    }
}
