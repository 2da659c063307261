namespace alleBex.Core.Revit.UI
{
    public enum ChangeTrackerState
    {
        Unchanged = 0,
        Added = 1,
        Modified = 2,
        RolledBack = 3,
    }
}
