namespace alleBex
{
    /// <summary>
    /// Identifies the element that a line of a run belongs to.
    /// </summary>
    internal sealed record ElementKey(ElementInfo Element);
}
