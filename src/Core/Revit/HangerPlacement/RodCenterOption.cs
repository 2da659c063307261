namespace alleBex.Core.Revit.HangerPlacement
{
    public enum RodCenterOption
    {
    }
}
