/*
 * Wraps one SqlConnection that every query, scalar read and command runs on. CreateCommand is the
 * shared path: it binds the query to the connection and sets the command type, timeout, parameters
 * and transaction. It then opens the connection if needed, so callers never open it themselves.
 * Each Execute method disposes its command, and the connection is closed through CloseConnection
 * or Dispose.
 */
namespace alleBex;

using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

internal sealed class SqlDatabase : System.IDisposable
{
    private bool _disposed;
    private SqlConnection _connection;

    private int _timeout = StateCodes.GetConstant(81116);

    public SqlDatabase(string connectionString)
    {
        // Creating the SqlConnection does not open it; the first CreateCommand opens it.
        Holder46.Invoke(this, new SqlConnection(connectionString));
    }

    public SqlConnection Connection
    {
        get
        {
            return _connection;
        }

        set
        {
            _connection = value;
        }
    }

    public int Timeout
    {
        get
        {
            return _timeout;
        }

        set
        {
            _timeout = value;
        }
    }

    public void Dispose()
    {
        Dispose2(StateCodes.GetConstant(81068) != 0);
        StaticHolder632.Invoke(this);
    }

    protected void Dispose2(bool disposing)
    {
        // Both operands of & are always evaluated; cleanup runs only when the _disposed comparison
        // and disposing both hold, and _disposed is then reassigned from StateCodes.
        if ((_disposed ? 1 : 0) == StateCodes.GetConstant(81072) & disposing)
        {
            CloseConnection();
            _disposed = StateCodes.GetConstant(81076) != 0;
        }
    }

    /// <summary>
    /// Returns a DataTable given a query and any required parameters.
    /// </summary>
    public DataTable ExecuteDataTable(string query, string tableName = "NewTable", CommandType commandType = CommandType.Text, IEnumerable<SqlParameter> parameters = null, SqlTransaction transaction = null)
    {
        using (SqlCommand dbCmd = CreateCommand(query, commandType, parameters, transaction))
        {
            using (SqlDataAdapter dbAdap = SingletonHolder0687.Invoke(dbCmd))
            {
                DataSet ds = InstanceHolder1044.Invoke();
                SharedHolder0192.Call(dbAdap, ds, tableName);
                // Fill stores its results under tableName, and the same name is used to read that
                // table back out of the DataSet, so the two must match.
                return SelfHolder067.Call(TableLookupHolder.Call(TablesHolder.Call(ds), tableName));
            }
        }
    }

    public T ExecuteScalar<T>(string query, T defaultValue, CommandType commandType = CommandType.Text, IEnumerable<SqlParameter> parameters = null, SqlTransaction transaction = null)
    {
        using (SqlCommand dbCmd = CreateCommand(query, commandType, parameters, transaction))
        {
            object scalar = SentinelHolder125.Call(dbCmd);
            // A query with no rows gives null and a SQL NULL gives DBNull; mapping null to DBNull
            // lets both fall back to defaultValue. For example, no rows with defaultValue 0
            // returns 0 converted to T.
            if (scalar is null)
            {
                scalar = System.DBNull.Value;
            }

            object result = scalar;
            return (T)SingletonHolder11610.Invoke(result != System.DBNull.Value ? result : defaultValue, AssemblyLookup.Invoke(typeof(T).TypeHandle));
        }
    }

    public int ExecuteNonQuery(string query, CommandType commandType = CommandType.Text, IEnumerable<SqlParameter> parameters = null, SqlTransaction transaction = null)
    {
        using (SqlCommand dbCmd = CreateCommand(query, commandType, parameters, transaction))
        {
            return InstanceHolder06411.Call(dbCmd);
        }
    }

    public void OpenConnection()
    {
        SqlConnection connection = ConstantHolder054.Invoke(this);
        int shouldOpen;
        // With no connection, the decision comes from a stored constant; otherwise the
        // connection's state, read as an int, is compared with another constant.
        if (connection is null)
        {
            shouldOpen = StateCodes.GetConstant(81080);
        }
        else
        {
            shouldOpen = (int)SingletonHolder174.Call(connection) == StateCodes.GetConstant(81084) ? 1 : 0;
        }

        if (shouldOpen != 0)
        {
            Holder0084.Call(ConstantHolder054.Invoke(this));
        }
    }

    public void CloseConnection()
    {
        SqlConnection connection = ConstantHolder054.Invoke(this);
        int shouldClose;
        if (connection is null)
        {
            shouldClose = StateCodes.GetConstant(81088);
        }
        else
        {
            // Same check as OpenConnection, but against its own constants.
            shouldClose = (int)SingletonHolder174.Call(connection) == StateCodes.GetConstant(81092) ? 1 : 0;
        }

        if (shouldClose != 0)
        {
            CloseHolder.Call(ConstantHolder054.Invoke(this));
        }
    }

    public SqlCommand CreateCommand(string query, CommandType commandType, IEnumerable<SqlParameter> parameters, SqlTransaction transaction)
    {
        SqlCommand command = StateHolder45.Invoke(query, ConstantHolder054.Invoke(this));
        InstanceHolder1009.Call(command, commandType);
        StaticHolder77.Call(command, YewHolder3.Invoke(this));
        if (parameters != null)
        {
            // The parameters are copied to an array and added in one call; a null sequence adds
            // none.
            InstanceHolder1034.Call(SingletonHolder02012.Call(command), System.Linq.Enumerable.ToArray(parameters));
        }

        if (transaction != null)
        {
            InstanceHolder0147.Call(command, transaction);
        }

        // The connection is opened only after the command is fully configured; the caller owns the
        // returned command and must dispose it.
        OpenConnection();
        return command;
    }

    public static string QuoteIdentifier(string identifier, bool quote = true)
    {
        // Replaces one resource string inside the identifier with another, then formats it with a
        // template and a wrapper string, which is empty when quote is false.
        return MessageFormatter2.Invoke(ResourceStrings.GetString(320999), InstanceHolder07410.Call(identifier, ResourceStrings.GetString(1754), ResourceStrings.GetString(320583)), quote ? ResourceStrings.GetString(1754) : "");
    }
}
