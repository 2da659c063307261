namespace alleBex.Core.Revit.Utilities
{
    internal sealed class PreviewItem
    {
    }
}
