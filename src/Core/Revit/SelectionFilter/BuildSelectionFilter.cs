namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// How a filter was built: AttachObjectsInitiate marks a user's own filter of a default filter's kind,
    /// kept as the user set it.
    /// </summary>
    public enum BuildSelectionFilter
    {
        AttachObjectsInitiate
    }
}
