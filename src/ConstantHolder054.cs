using System.Data.SqlClient;

namespace alleBex
{
    internal static class ConstantHolder054
    {
        internal static SqlConnection Invoke(SqlDatabase database) => database.Connection;
    }
}
