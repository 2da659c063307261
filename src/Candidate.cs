namespace alleBex
{
    /// <summary>
    /// An entry that the name resolver matches by its key.
    /// </summary>
    internal sealed class Candidate
    {
        internal ElementKey2 Key { get; set; }
    }
}
