namespace alleBex.Electrical.Revit.Clearance
{
    /// <summary>
    /// How a clearance zone continues along a run: not at all, or as a shaft.
    /// </summary>
    public enum ContinuityOptions
    {
        None = 0,
        Shaft = 1,
    }
}
