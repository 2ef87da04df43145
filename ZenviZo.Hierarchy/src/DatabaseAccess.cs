/*
 * Wraps one ADO.NET connection, command and data adapter for Odbc, OleDb, SQL Server or Oracle.
 * The provider is chosen from a DBMSType value or from the runtime type of a supplied connection.
 * Both constructors end in Initialize, which creates the provider's command and adapter and binds
 * the command to the shared connection. The query methods reuse that single Command: they set its
 * text and hand it to the adapter as the select command, so calls on one instance must not
 * overlap.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.IO;
using ZenviZo.Hierarchy;

internal sealed class DatabaseAccess
{
    private DbConnection connection;
    public DbCommand Command;
    public DbDataAdapter DataAdapter;
    private string connectionString;

    // Methods
    public DatabaseAccess(string ConnectionString, DBMSType DBMSCollection)
    {
        this.connectionString = ConnectionString;
        // Initialize runs first because it creates the connection object that the connection
        // string is then assigned to.
        this.Initialize(DBMSCollection);
        this.connection.ConnectionString = ConnectionString;
    }

    public DatabaseAccess(ref DbConnection Connection)
    {
        DBMSType dbmsType = DBMSType.Odbc;
        // Matching is by exact type name, so a connection class with any other name, a subclass
        // included, throws.
        string typeName = Connection.GetType().Name;
        if (typeName == "OdbcConnection")
        {
            dbmsType = DBMSType.Odbc;
        }
        else if (typeName == "OleDbConnection")
        {
            dbmsType = DBMSType.OleDb;
        }
        else if (typeName == "SqlConnection")
        {
            dbmsType = DBMSType.MSSqlServer;
        }
        else
        {
            if (typeName != "OracleConnection")
            {
                throw new Exception("DBMS is not supported.");
            }
            dbmsType = DBMSType.Oracle;
        }
        // The caller's connection is stored before Initialize, so Initialize's null checks keep it
        // instead of creating a new one.
        this.connection = Connection;
        this.connectionString = Connection.ConnectionString;
        this.Initialize(dbmsType);
    }

    private void Initialize(DBMSType DBMSCollection)
    {
        switch (DBMSCollection)
        {
            case DBMSType.Odbc:
                if (this.connection == null)
                {
                    this.connection = new OdbcConnection();
                }
                this.Command = new OdbcCommand();
                this.DataAdapter = new OdbcDataAdapter();
                break;
            case DBMSType.OleDb:
                if (this.connection == null)
                {
                    this.connection = new OleDbConnection();
                }
                this.Command = new OleDbCommand();
                this.DataAdapter = new OleDbDataAdapter();
                break;
            case DBMSType.MSSqlServer:
                if (this.connection == null)
                {
                    this.connection = new SqlConnection();
                }
                this.Command = new SqlCommand();
                this.DataAdapter = new SqlDataAdapter();
                break;
            case DBMSType.Oracle:
                if (this.connection == null)
                {
                    this.connection = new OracleConnection();
                }
                this.Command = new OracleCommand();
                this.DataAdapter = new OracleDataAdapter();
                break;
        }
        this.Command.Connection = this.connection;
    }

    public string OpenConnection()
    {
        string str = string.Empty;
        try
        {
            // The string is assigned again before every open. An empty return means success;
            // otherwise the exception text comes back. Once CloseConnection has set the connection
            // to null, this call fails and returns that error's message instead of reopening.
            this.connection.ConnectionString = this.connectionString;
            this.connection.Open();
        }
        catch (Exception exception)
        {
            str = exception.Message;
        }
        return str;
    }

    public void EnsureOpen()
    {
        // Only a Closed connection is opened and other states are left alone. Unlike
        // OpenConnection, any failure propagates.
        if ((this.connection != null) && (this.connection.State == ConnectionState.Closed))
        {
            this.connection.Open();
        }
    }

    public void CloseConnection()
    {
        try
        {
            if (this.connection != null)
            {
                // Only an open connection is closed, disposed and dropped. A connection in any
                // other state stays referenced.
                if (this.connection.State == ConnectionState.Open)
                {
                    this.connection.Close();
                    this.connection.Dispose();
                    this.connection = null;
                }
                // The Session entry is cleared whenever a connection exists and a web session is
                // available, whether or not the connection was open.
                if ((System.Web.HttpContext.Current != null) && (System.Web.HttpContext.Current.Session != null))
                {
                    System.Web.HttpContext.Current.Session["Connection"] = null;
                }
            }
        }
        catch (Exception)
        {
            this.connection.Dispose();
            GC.Collect();
        }
    }

    public DbConnection GetConnection()
    {
        return this.connection;
    }

    public DataSet QueryDataSet(string QueryForRun)
    {
        return this.FillDataSet(QueryForRun, "DATA");
    }

    public DataTable QueryTable(string QueryForRun)
    {
        // Each call runs the query again. Tables[0] is the table filled under the name DATA.
        return this.QueryDataSet(QueryForRun).Tables[0];
    }

    public DataRow QueryRow(string QueryForRun)
    {
        // Throws when the query returns no rows, because Rows[0] does not exist.
        return this.QueryDataSet(QueryForRun).Tables[0].Rows[0];
    }

    public DataSet FillDataSet(string QueryForRun, string TableName)
    {
        DataSet set = null;
        this.Command.CommandText = QueryForRun;
        this.DataAdapter.SelectCommand = this.Command;
        set = new DataSet();
        // Fill opens the connection itself when it is closed and closes it again afterwards, so
        // opening it first is optional.
        this.DataAdapter.Fill(set, TableName);
        return set;
    }

    public DataSet FillDataSetProcedure(string ProcedureName, string TableName, DbParameter[] DBParameter)
    {
        DataSet set = null;
        this.Command.CommandText = ProcedureName;
        this.DataAdapter.SelectCommand = this.Command;
        set = new DataSet();
        this.Command.CommandType = CommandType.StoredProcedure;
        // A null array throws here. Each parameter must be of the command's own provider type.
        for (int i = 0; i < DBParameter.Length; i++)
        {
            this.Command.Parameters.Add(DBParameter[i]);
        }
        try
        {
            this.DataAdapter.Fill(set, TableName);
        }
        finally
        {
            // Resetting in finally stops a later FillDataSet on the shared command from running
            // with leftover parameters or as a stored procedure.
            this.Command.Parameters.Clear();
            this.Command.CommandType = CommandType.Text;
        }
        return set;
    }

    public string GetConnectionString()
    {
        return this.connectionString;
    }

    public static bool FileExists(string Path)
    {
        // File.Exists returns false, without throwing, for null, invalid or inaccessible paths.
        return File.Exists(Path);
    }
}
