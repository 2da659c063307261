namespace alleBex.Core.Revit.MultiRun
{
    public enum MultiRunActionModes
    {
        ConduitAndFittings
    }
}
