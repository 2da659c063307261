using System.Data;
using System.IO;
using alleBex.Core.Revit.Reporting;

namespace alleBex
{
    internal static class DataTableBuilder
    {
        internal static DataTable Get(TableInfo tableInfo)
        {
            var table = new DataTable(tableInfo.Name);
            using (var reader = new StringReader(tableInfo.Definition ?? string.Empty))
                table.ReadXml(reader);
            return table;
        }
    }
}
