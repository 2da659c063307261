namespace alleBex.Core.Revit.SelectionFilter
{
    internal sealed class PowerShellTestRule
    {
    }
}
