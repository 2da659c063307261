using System;

namespace alleBex.Core.Revit.Utilities.Utilities
{
    /// <summary>
    /// A selection filter that picks the views and sheets an export starts from.
    /// </summary>
    [Serializable]
    internal sealed class ExportSourceFilter
    {
        public alleBex.Core.Revit.SelectionFilter.SelectionFilter SelectionFilter { get; set; }

        public bool Enabled { get; set; }
    }
}
