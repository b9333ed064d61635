// Stand-in for the Socut data-access library, which is not to be had: it hands the site's SQL to the
// database named by the "Socut" connection string of web.config (SQLite through ADO.NET).
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace Socut
{
    public static class Data
    {
        static ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["Socut"];
        static DbProviderFactory factory = DbProviderFactories.GetFactory(settings.ProviderName);

        static DbConnection Open()
        {
            DbConnection conn = factory.CreateConnection();
            conn.ConnectionString = settings.ConnectionString;
            conn.Open();
            return conn;
        }

        // SQL Server's "select top N ..." becomes SQLite's "select ... limit N".
        static DbCommand Command(DbConnection conn, string sql)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = Regex.Replace(sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", "select $2 limit $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return cmd;
        }

        public static DataSet ExecuteDataSet(string sql)
        {
            return ExecuteDataSet(sql, "Table");
        }

        public static DataSet ExecuteDataSet(string sql, string tableName)
        {
            return ExecuteDataSet(sql, 0, 0, tableName);
        }

        public static DataSet ExecuteDataSet(string sql, int startRecord, int maxRecords)
        {
            return ExecuteDataSet(sql, startRecord, maxRecords, "Table");
        }

        static DataSet ExecuteDataSet(string sql, int startRecord, int maxRecords, string tableName)
        {
            using (DbConnection conn = Open())
            {
                DbDataAdapter adapter = factory.CreateDataAdapter();
                adapter.SelectCommand = Command(conn, sql);
                DataSet ds = new DataSet();
                adapter.Fill(ds, startRecord, maxRecords, tableName);
                return ds;
            }
        }

        public static int ExecuteNonQuery(string sql)
        {
            using (DbConnection conn = Open())
                return Command(conn, sql).ExecuteNonQuery();
        }

        // SQLite gives whole numbers as Int64; the site reads count(*) as int.
        public static object ExecuteScalar(string sql)
        {
            using (DbConnection conn = Open())
            {
                object value = Command(conn, sql).ExecuteScalar();
                return value is long ? (object)Convert.ToInt32(value) : value;
            }
        }
    }

    // Reads all rows at once and closes the connection, so a reader the caller leaves open holds no lock.
    public class Reader
    {
        DataTable table;
        int row = -1;

        public Reader(string sql)
        {
            table = Data.ExecuteDataSet(sql).Tables[0];
        }

        public bool Read()
        {
            return ++row < table.Rows.Count;
        }

        public object this[string name]
        {
            get { return table.Rows[row][name]; }
        }

        public void Close()
        {
        }
    }
}
