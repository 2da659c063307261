using System.Data;
using Data.SqlClient;

namespace alleBex
{
    internal static class SharedHolder0192
    {
        internal static int Call(SqlDataAdapter adapter, DataSet dataSet, string tableName) => adapter.Fill(dataSet, tableName);
    }
}
