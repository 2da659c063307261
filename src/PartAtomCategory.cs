namespace alleBex
{
    /// <summary>
    /// One category entry of a family's part metadata: the term and the scheme it belongs to.
    /// </summary>
    internal sealed class PartAtomCategory
    {
        public string Term { get; set; }

        public string Scheme { get; set; }
    }
}
