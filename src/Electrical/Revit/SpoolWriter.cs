namespace alleBex.Electrical.Revit
{
    internal sealed class SpoolWriter
    {
    }
}
