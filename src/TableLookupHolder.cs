using System.Data;

namespace alleBex
{
    internal static class TableLookupHolder
    {
        internal static DataTable Call(DataTableCollection tables, string tableName) => tables[tableName];
    }
}
