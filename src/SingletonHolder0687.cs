using System.Data.SqlClient;

namespace alleBex
{
    internal static class SingletonHolder0687
    {
        internal static SqlDataAdapter Invoke(SqlCommand command) => new SqlDataAdapter(command);
    }
}
