namespace alleBex.Core.Revit.Points
{
    /// <summary>
    /// How points are placed: one at a time or as a grid.
    /// </summary>
    public enum PointKind
    {
        Undefined,
        SinglePoint,
        Grid,
    }
}
