namespace alleBex
{
    /// <summary>
    /// Where a colouring pass applies its rules.
    /// </summary>
    internal enum ColorizerScope
    {
        Default = 0,
    }
}
