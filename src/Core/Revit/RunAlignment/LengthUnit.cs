namespace alleBex.Core.Revit.RunAlignment
{
    public enum LengthUnit
    {
        DEFAULT = 0,
    }
}
