using System.Data.SqlClient;

namespace alleBex
{
    internal static class StateHolder45
    {
        internal static SqlCommand Invoke(string query, SqlConnection connection) => new SqlCommand(query, connection);
    }
}
