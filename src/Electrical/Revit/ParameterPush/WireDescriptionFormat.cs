namespace alleBex.Electrical.Revit.ParameterPush
{
    public enum WireDescriptionFormat
    {
        Custom
    }
}
