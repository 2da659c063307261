namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal static class TypeHolder003
    {
        internal static int Call() => 0;
    }
}
