namespace alleBex
{
    using System.Collections.Generic;

    /// <summary>
    /// Writes a set of items to a file
    /// </summary>
    internal interface IDataExporter
    {
        /// <summary>
        /// Title of the export
        /// </summary>
        string Title { get; }

        /// <summary>
        /// Name of the file written by the export
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Scales a value for the export
        /// </summary>
        double Scale(double value);

        /// <summary>
        /// Exports the items to the given path
        /// </summary>
        void Export(IEnumerable<ExportItem> items, string path);
    }
}
