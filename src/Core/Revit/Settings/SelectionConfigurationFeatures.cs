namespace alleBex.Core.Revit.Settings
{
    public enum SelectionConfigurationFeatures
    {
        Alignment,
        AssignLevel,
        HangerPlacement,
        LocationAreas,
        MEPCurve,
        Offset,
        Packages,
        PlaceCouplings,
        QuickDimension,
        QuickTools,
        Sleeves,
        Spacing,
        Spooling,
        Swap
    }
}
