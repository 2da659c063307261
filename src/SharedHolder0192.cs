using System.Data;
using System.Data.SqlClient;

namespace alleBex
{
    internal static class SharedHolder0192
    {
        internal static int Call(SqlDataAdapter adapter, DataSet dataSet, string tableName) => adapter.Fill(dataSet, tableName);
    }
}
