namespace alleBex.Core.Revit.HangerPlacement
{
    public enum StrutType
    {
        Rectangular,
        Round
    }
}
