namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal sealed class InstanceHolderThree4
    {
        internal static readonly InstanceHolderThree4 Instance;

        internal static string Get() => "";
    }
}
