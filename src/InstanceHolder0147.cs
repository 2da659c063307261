using System.Data.SqlClient;

namespace alleBex
{
    internal static class InstanceHolder0147
    {
        internal static void Call(SqlCommand command, SqlTransaction transaction) => command.Transaction = transaction;
    }
}
