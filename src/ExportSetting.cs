namespace alleBex
{
    /// <summary>
    /// Base of the rows that are written to and read back from a worksheet.
    /// </summary>
    internal abstract class ExportSetting
    {
    }
}
