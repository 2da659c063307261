using System.Data;

namespace alleBex
{
    internal static class TablesHolder
    {
        internal static DataTableCollection Call(DataSet ds) => ds.Tables;
    }
}
