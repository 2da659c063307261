namespace alleBex
{
    internal sealed class InstanceHolderOne4
    {
        internal static readonly InstanceHolderOne4 Instance;
    }

    internal sealed class InstanceHolderTwo4
    {
        internal static readonly InstanceHolderTwo4 Instance;
    }
}
