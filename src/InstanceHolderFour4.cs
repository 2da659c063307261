namespace alleBex
{
    internal sealed class InstanceHolderFour4
    {
        internal static readonly InstanceHolderFour4 Instance;
    }
}
