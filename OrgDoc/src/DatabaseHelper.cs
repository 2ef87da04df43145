/*
 * Runs SQL against a SQLite file through static methods that share one connection string. Each
 * method opens its own connection, runs its work and closes it, so no connection outlives a call.
 * QueryTable hides all errors behind a possibly empty table, and BulkInsertNumbers reports failure
 * as false. Execute and QueryScalar let exceptions reach the caller.
 */
using Microsoft.Win32;
using System;
using Unifo;
using System.Windows.Forms;
using System.Windows;

internal sealed class DatabaseHelper
{
  public DatabaseHelper()
  {
  }
  /// <summary>
  /// The "./" path is resolved against the process's current directory.
  /// </summary>
  private static string sqliteconnnection =
              "Data Source=./OrgDoc_2.sqlite;";
  public static bool BulkInsertNumbers( ref AxVCF150.AxF1Book workbook )
  {
    bool result = false;

    try
    {
    System.Data.SQLite.SQLiteConnection sqlite_conn =
                  new System.Data.SQLite.SQLiteConnection( sqliteconnnection );
    sqlite_conn.Open();
      // All deletes run in one transaction, so they commit together. If anything throws before
      // Commit, disposing the transaction rolls them back.
      using ( System.Data.SQLite.SQLiteTransaction stmt = sqlite_conn.BeginTransaction() )
      {
        System.Data.SQLite.SQLiteCommand sqlite_cmd =
                 new System.Data.SQLite.SQLiteCommand( sqlite_conn );
        try
        {
          // One parameter object is reused with positional "?" binding, and only its Value changes
          // per iteration.
          System.Data.SQLite.SQLiteParameter param =
                   new System.Data.SQLite.SQLiteParameter();

          sqlite_cmd.CommandText =
              "DELETE FROM [t_area] WHERE [xold]=? AND [xdel]=0;";

          sqlite_cmd.Parameters.Add( param );

          // number runs from 0 to 99999, so the bound values are 1 to 100000. For example, the
          // first pass deletes rows where xold=1.
          for ( int number = 0; number < 100000; number++ )
          {
            param.Value = number + 1;
            sqlite_cmd.ExecuteNonQuery();
          }
        }
        finally
        {
          if ( ( sqlite_cmd is IDisposable ) )
          {
          ( (IDisposable)sqlite_cmd ).Dispose();
          }
        }
        stmt.Commit();
      }
    sqlite_conn.Close();
      result = true;
    }
    catch
    {
      // Any failure, from Open through Commit, yields false, and the exception details are
      // discarded.
      result = false;
    }

    return result;
  }
  public static System.Data.DataTable QueryTable( string sql )
  {
    System.Data.DataTable dt = new System.Data.DataTable();
    try
    {
    System.Data.SQLite.SQLiteConnection sqlite_conn =
                  new System.Data.SQLite.SQLiteConnection( sqliteconnnection );
    sqlite_conn.Open();
    System.Data.SQLite.SQLiteCommand sqlite_cmd =
                new System.Data.SQLite.SQLiteCommand( sqlite_conn );
    sqlite_cmd.CommandText = sql;
    System.Data.SQLite.SQLiteDataReader sqlite_dr =
                           sqlite_cmd.ExecuteReader();
    // Load builds the columns from the reader's schema and copies every row.
    dt.Load( sqlite_dr );
    sqlite_dr.Close();
    sqlite_conn.Close();
    }
    catch
    {}

    // Errors are swallowed, so an empty table can mean either no rows or a failed query.
    return dt;
  }

  public static int Execute( string sql )
  {
  System.Data.SQLite.SQLiteConnection sqlite_conn =
                new System.Data.SQLite.SQLiteConnection( sqliteconnnection );
  sqlite_conn.Open();
  System.Data.SQLite.SQLiteCommand sqlite_cmd =
              new System.Data.SQLite.SQLiteCommand( sqlite_conn );
  sqlite_cmd.CommandText = sql;
  // ExecuteNonQuery returns the number of rows the statement affected.
  int intresult = sqlite_cmd.ExecuteNonQuery();
  sqlite_conn.Close();
  return intresult;
  }
  public static string QueryScalar( string sql )
  {
  System.Data.SQLite.SQLiteConnection sqlite_conn =
                new System.Data.SQLite.SQLiteConnection( sqliteconnnection );
  sqlite_conn.Open();
  System.Data.SQLite.SQLiteCommand sqlite_cmd =
              new System.Data.SQLite.SQLiteCommand( sqlite_conn );
  sqlite_cmd.CommandText = sql;
  Object objresult = sqlite_cmd.ExecuteScalar();
  sqlite_conn.Close();
  // A null result means there were no rows, and a DBNull value's ToString also gives an empty
  // string.
  if ( objresult != null )
  {
    return objresult.ToString();
  }
  return string.Empty;
  }
}
