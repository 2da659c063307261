using System.Data.SqlClient;

namespace alleBex
{
    internal static class Holder46
    {
        internal static void Invoke(SqlDatabase database, SqlConnection connection) => database.Connection = connection;
    }
}
