namespace alleBex.Core.Revit.UI
{
    internal interface IValidatable
    {
    }
}
