namespace alleBex.Core.Revit.HangerPlacement
{
    /// <summary>
    /// How a colliding hanger is adjusted: moved along the run or stretched.
    /// </summary>
    public enum CollisionAdjustments
    {
        Move = 0,
        Stretch = 1,
    }
}
