namespace alleBex.Electrical.Revit.Clearance
{
    public enum PlacementModes
    {
        EntirePath,
        BetweenElements,
        Selection,
        Continuous,
        Case3
    }
}
