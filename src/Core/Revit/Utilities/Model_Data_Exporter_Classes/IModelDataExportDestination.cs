namespace alleBex.Core.Revit.Utilities.Model_Data_Exporter_Classes
{
    /// <summary>
    /// An exporter the export utility can write to: known by its id, shown by its name.
    /// </summary>
    internal interface IModelDataExportDestination
    {
        string UniqueId { get; }

        string Name { get; }
    }
}
