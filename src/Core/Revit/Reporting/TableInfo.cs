namespace alleBex.Core.Revit.Reporting
{
    public class TableInfo
    {
    }
}
