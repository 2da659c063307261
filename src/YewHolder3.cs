namespace alleBex
{
    internal static class YewHolder3
    {
        internal static int Invoke(SqlDatabase database) => database.Timeout;
    }
}
