namespace alleBex.Core.Revit.Sleeves
{
    public enum BoxOutAssociationMethod
    {
        Automatic = 0,
        Manual = 1,
    }
}
