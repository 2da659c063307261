using System.Data.SqlClient;

namespace alleBex
{
    internal static class CloseHolder
    {
        internal static void Call(SqlConnection connection) => connection.Close();
    }
}
