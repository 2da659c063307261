namespace alleBex
{
    internal static class ExcelFormats
    {
        /// <summary>
        /// Excel's file formats (its XlFileFormat values).
        /// </summary>
        internal enum SaveFormat
        {
            Xlsx = 51
        }
    }
}
