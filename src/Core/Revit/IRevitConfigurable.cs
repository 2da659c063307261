namespace alleBex.Core.Revit
{
    /// <summary>
    /// Marks a rule or data class whose settings are kept in the model.
    /// </summary>
    public interface IRevitConfigurable
    {
    }
}
