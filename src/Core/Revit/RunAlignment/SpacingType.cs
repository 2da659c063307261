namespace alleBex.Core.Revit.RunAlignment
{
    /// <summary>
    /// How runs are spaced from each other.
    /// </summary>
    public enum SpacingType
    {
        EDGE_TO_EDGE,
        DYNAMIC,
        COMMON_DISTANCE,
    }
}
