namespace alleBex.Core.Revit.SelectionFilter
{
    public enum SelectionScope
    {
        All
    }
}
