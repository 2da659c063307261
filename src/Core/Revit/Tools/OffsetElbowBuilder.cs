namespace alleBex.Core.Revit.Tools
{
    internal sealed class OffsetElbowBuilder
    {
    }
}
