namespace alleBex.Core.Revit.SelectionFilter
{
    public class SelectionFilterOperation
    {
    }
}
