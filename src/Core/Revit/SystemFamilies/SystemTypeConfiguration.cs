namespace alleBex.Core.Revit.SystemFamilies
{
    public class SystemTypeConfiguration
    {
    }
}
