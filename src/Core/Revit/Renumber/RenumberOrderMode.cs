namespace alleBex.Core.Revit.Renumber
{
    public enum RenumberOrderMode
    {
    }
}
