namespace alleBex.Core.Revit.Spooling
{
    internal sealed class SpoolRowCollection<T>
    {
    }
}
