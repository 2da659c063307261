namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal static class StaticHolder417
    {
        internal static System.Guid Invoke() => default;
    }
}
