namespace alleBex
{
    /// <summary>
    /// The key that the name resolver reads a name from.
    /// </summary>
    internal sealed class ElementKey2
    {
        internal string Name { get; set; }
    }
}
