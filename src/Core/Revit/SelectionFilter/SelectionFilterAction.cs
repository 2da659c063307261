namespace alleBex.Core.Revit.SelectionFilter
{
    public enum SelectionFilterAction
    {
    }
}
