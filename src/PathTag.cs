namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal sealed partial class PathTag
    {
        internal static string Invoke() => "";
    }
}
