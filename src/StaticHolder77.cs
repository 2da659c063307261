using System.Data.SqlClient;

namespace alleBex
{
    internal static class StaticHolder77
    {
        internal static void Call(SqlCommand command, int timeout) => command.CommandTimeout = timeout;
    }
}
