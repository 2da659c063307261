using System.Data;
using System.Data.SqlClient;

namespace alleBex
{
    internal static class InstanceHolder1009
    {
        internal static void Call(SqlCommand command, CommandType commandType) => command.CommandType = commandType;
    }
}
