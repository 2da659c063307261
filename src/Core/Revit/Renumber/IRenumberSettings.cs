namespace alleBex.Core.Revit.Renumber
{
    internal interface IRenumberSettings
    {
    }
}
