using System.Data.SqlClient;

namespace alleBex
{
    internal static class InstanceHolder06411
    {
        internal static int Call(SqlCommand command) => command.ExecuteNonQuery();
    }
}
