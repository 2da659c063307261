namespace alleBex.Core.Revit.Renumber
{
    public enum RenumberCollectionMode
    {
        Selection
    }
}
