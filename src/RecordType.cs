namespace alleBex
{
    /// <summary>
    /// How the parts of a duct bank are spaced: the spacing mode, the spacing, the distances
    /// kept from run ends and from unions, and whether run ends get a part.
    /// </summary>
    internal sealed record RecordType(SpacingMode Mode, double Spacing, double FromEnd, double FromUnion, bool IncludeEnds);
}
