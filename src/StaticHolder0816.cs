namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal static class StaticHolder0816
    {
        internal static System.Guid Invoke() => default;
    }
}
