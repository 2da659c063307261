namespace alleBex
{
    // The first commit hides this value; it is not recovered: it yields its type's default.
    internal sealed partial class MaxScore
    {
        internal static string Get() => "";
    }
}
