namespace alleBex.Core.Revit.Utilities.Model_Data_Exporter_Classes.API
{
    /// <summary>
    /// The file formats an export writes, one for each options tab of the export utility.
    /// </summary>
    internal enum ModelDataExportFormat
    {
        DWF,
        DWG,
        DXF,
        IFC,
        NWC,
        PDF,
    }
}
