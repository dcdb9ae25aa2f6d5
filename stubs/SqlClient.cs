// Stand-in for SQL Server, which can't be had here. It keeps the System.Data.SqlClient names
// that the project calls and hands the work on to SQLite through Mono.Data.Sqlite: each catalog
// is the file "<Initial Catalog in lower case>.db" in the folder named by SQLSERVER_DATA, else
// in the current folder, and a stored procedure runs as "SELECT * FROM <its name>", a view.
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        internal SqliteConnection Inner;

        public SqlConnection(string connectionString)
        {
            var settings = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string file = Path.Combine(Environment.GetEnvironmentVariable("SQLSERVER_DATA") ?? "",
                settings["Initial Catalog"].ToString().ToLowerInvariant() + ".db");
            Inner = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
        }

        public void Open()
        {
            Inner.Open();
            using (var pragma = new SqliteCommand("PRAGMA foreign_keys = ON", Inner))
                pragma.ExecuteNonQuery();
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public class SqlCommand
    {
        internal SqliteCommand Inner;
        private string text;

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            text = cmdText;
            Inner = new SqliteCommand(cmdText, connection.Inner);
        }

        public SqliteParameterCollection Parameters
        {
            get { return Inner.Parameters; }
        }

        public CommandType CommandType
        {
            set
            {
                Inner.CommandText = value == CommandType.StoredProcedure ? "SELECT * FROM " + text : text;
            }
        }

        public int ExecuteNonQuery()
        {
            return Inner.ExecuteNonQuery();
        }
    }

    public class SqlDataAdapter
    {
        public SqlCommand SelectCommand { get; private set; }

        public SqlDataAdapter(string selectCommandText, SqlConnection connection)
        {
            SelectCommand = new SqlCommand(selectCommandText, connection);
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return new SqliteDataAdapter(SelectCommand.Inner).Fill(dataSet, srcTable);
        }
    }
}
