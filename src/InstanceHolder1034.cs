using System.Data.SqlClient;

namespace alleBex
{
    internal static class InstanceHolder1034
    {
        internal static void Call(SqlParameterCollection collection, SqlParameter[] parameters) => collection.AddRange(parameters);
    }
}
