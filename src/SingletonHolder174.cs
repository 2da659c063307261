using System.Data;
using System.Data.SqlClient;

namespace alleBex
{
    internal static class SingletonHolder174
    {
        internal static System.Data.ConnectionState Call(SqlConnection connection) => connection.State;
    }
}
