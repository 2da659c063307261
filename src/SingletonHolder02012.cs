using System.Data.SqlClient;

namespace alleBex
{
    internal static class SingletonHolder02012
    {
        internal static SqlParameterCollection Call(SqlCommand command) => command.Parameters;
    }
}
