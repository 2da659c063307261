using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// A data table that reports can read by its name, kept as its definition text.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class TableInfo
    {
        public string Name { get; set; }

        public string Definition { get; set; }
    }
}
