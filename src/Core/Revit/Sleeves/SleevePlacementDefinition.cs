namespace alleBex.Core.Revit.Sleeves
{
    public class SleevePlacementDefinition
    {
    }
}
