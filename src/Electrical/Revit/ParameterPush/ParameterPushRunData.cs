namespace alleBex.Electrical.Revit.ParameterPush
{
    public class ParameterPushRunData
    {
    }
}
