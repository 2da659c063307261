namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal sealed class InstanceHolderFour4
    {
        internal static readonly InstanceHolderFour4 Instance;

        internal static string Invoke() => "";
    }
}
