namespace alleBex
{
    internal sealed class InstanceHolderThree4
    {
        internal static readonly InstanceHolderThree4 Instance;
    }
}
