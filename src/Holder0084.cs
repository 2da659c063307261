using System.Data.SqlClient;

namespace alleBex
{
    internal static class Holder0084
    {
        internal static void Call(SqlConnection connection) => connection.Open();
    }
}
