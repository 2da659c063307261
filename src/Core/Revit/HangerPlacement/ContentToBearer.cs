namespace alleBex.Core.Revit.HangerPlacement
{
    /// <summary>
    /// Where the hung content sits on a strut tier.
    /// </summary>
    public enum ContentToBearer
    {
        Top = 0,
        Bottom = 1,
    }
}
