namespace alleBex.Core.Revit.ForesiteApi.Responses
{
    public class WorkPhase
    {
    }
}
