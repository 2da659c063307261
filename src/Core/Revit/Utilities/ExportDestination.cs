using System;
using alleBex.Core.Revit.Utilities.Model_Data_Exporter_Classes.API;

namespace alleBex.Core.Revit.Utilities.Utilities
{
    /// <summary>
    /// Where an export writes: the exporter, its location and the items it applies to.
    /// </summary>
    [Serializable]
    internal sealed class ExportDestination
    {
        public string ExportDestinationId { get; set; }

        public string LocationDisplay { get; set; }

        public alleBex.Core.Revit.SelectionFilter.SelectionFilter AppliesToSelectionFilter { get; set; }

        public ModelDataExportFormat OutputFormat { get; set; }

        public bool Enabled { get; set; }
    }
}
