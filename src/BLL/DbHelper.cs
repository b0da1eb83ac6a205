/*
 * Each query, command or scalar call opens its own SQLite connection and closes it when the call
 * ends, so calls share no connection or transaction. The file path is read from the configuration
 * on every call. The first call that finds no file builds the schema before anything else runs.
 * Arguments travel as alternating name, value pairs, and Command binds them as parameters.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace AutoScale.BLL
{
    /// <summary>
    /// The program's database: the SQLite file named by the AutoScale connection string in App.config,
    /// relative to the program folder. When the file does not exist it is created from schema.sql
    /// beside the program. Values go in as parameters, given as name, value pairs.
    /// </summary>
    public static class DbHelper
    {
        public static string FilePath
        {
            get
            {
                // Path.Combine returns source unchanged when it is already an absolute path, so a
                // rooted Data Source does not use the program folder.
                string source = new SqliteConnectionStringBuilder(ConfigurationManager.ConnectionStrings["AutoScale"].ConnectionString).DataSource;
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, source);
            }
        }

        private static SqliteConnection Open()
        {
            string path = FilePath;
            // This is checked before Open because opening a SQLite connection creates an empty
            // file, and after that the check would always be false.
            bool create = !File.Exists(path);
            SqliteConnection conn = new SqliteConnection("Data Source=" + path);
            conn.Open();
            if (create)
            {
                try
                {
                    // The whole schema runs in one transaction, so a failing statement leaves no
                    // half-built tables.
                    using (SqliteTransaction tran = conn.BeginTransaction())
                    using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")), conn, tran))
                    {
                        cmd.ExecuteNonQuery();
                        tran.Commit();
                    }
                }
                catch
                {
                    // Deleting the file on failure makes the next Open find it missing and try the
                    // schema again; throw passes the original exception on.
                    conn.Dispose();
                    File.Delete(path);
                    throw;
                }
            }
            return conn;
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            // Items are read two at a time, and an odd trailing item has no partner and is
            // skipped: five items bind items 0-1 and 2-3 only. A name that is not a string throws
            // InvalidCastException, and a null value is bound as DBNull, which becomes SQL NULL.
            for (int i = 0; i + 1 < args.Length; i += 2)
                cmd.Parameters.AddWithValue((string)args[i], args[i + 1] ?? DBNull.Value);
            return cmd;
        }

        public static DataTable Query(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(Command(conn, sql, args)))
            {
                DataTable dt = new DataTable();
                // Fill reads every row before the using blocks close the connection, so the
                // returned table can be used on its own.
                adapter.Fill(dt);
                return dt;
            }
        }

        public static int Execute(string sql, params object[] args)
        {
            // Returns the number of rows the statement changed.
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, args))
                return cmd.ExecuteNonQuery();
        }

        public static object Scalar(string sql, params object[] args)
        {
            // Returns the first column of the first row, or null when there are no rows; SQLite
            // integers such as COUNT(*) come back as long.
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, args))
                return cmd.ExecuteScalar();
        }
    }
}
