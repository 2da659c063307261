namespace alleBex.Core.Utilities
{
    /// <summary>
    /// Text helpers that files import with a static using; none of its members is called.
    /// </summary>
    internal static class OrphanedString
    {
    }
}
