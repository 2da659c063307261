namespace alleBex.Core.Revit.Sleeves.Enums
{
    public enum IncrementByOption
    {
        Imperial = 0,
        Metric = 1,
    }
}
