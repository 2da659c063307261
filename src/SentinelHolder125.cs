using System.Data.SqlClient;

namespace alleBex
{
    internal static class SentinelHolder125
    {
        internal static object Call(SqlCommand command) => command.ExecuteScalar();
    }
}
