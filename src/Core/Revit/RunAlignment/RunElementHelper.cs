namespace alleBex.Core.Revit.RunAlignment
{
    internal static class RunElementHelper
    {
    }
}
