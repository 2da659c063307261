namespace alleBex.Core.Revit.UI
{
    internal interface IStatusProvider
    {
        ChangeTracker StatusInfo { get; }
    }
}
