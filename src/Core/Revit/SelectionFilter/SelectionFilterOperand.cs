namespace alleBex.Core.Revit.SelectionFilter
{
    public enum SelectionFilterOperand
    {
    }
}
