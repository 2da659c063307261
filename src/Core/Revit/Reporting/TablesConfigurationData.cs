using System;
using System.ComponentModel;
using System.Linq;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Reporting
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class TablesConfigurationData : ConfigurationDataBase
    {
        /// <summary>
        /// Stored settings are found by this GUID and field name, so changing either leaves
        /// existing data unread.
        /// </summary>
        internal override Guid RevitStorageSchemaGuid => new Guid("d823aec6-412e-4fd2-a5d7-a0380b184deb");

        internal override string RevitFieldName => "TablesConfigurationData";

        public TableInfo[] Tables { get; set; } = Array.Empty<TableInfo>();

        /// <summary>
        /// The table of that name, whatever its case; null when there is none.
        /// </summary>
        internal TableInfo FindTable(string tableName) =>
            Tables?.FirstOrDefault(table => string.Equals(table.Name, tableName, StringComparison.OrdinalIgnoreCase));
    }
}
