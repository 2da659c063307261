namespace alleBex.Core.Revit.Integration
{
    /// <summary>
    /// Whether a data profile writes element values out or reads them back in.
    /// </summary>
    public enum FieldDirection
    {
        Export,
        Import
    }
}
