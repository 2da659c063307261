namespace alleBex.Core.Revit.SelectionFilter
{
    public enum SelectionFilterOperationType
    {
        And,
        Or,
        Not,
    }
}
