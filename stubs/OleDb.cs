// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which Mono on Linux does not have.
// Compiled into Server_f only off Windows. It opens the Data Source named in the Jet connection string
// as an SQLite database with Mono.Data.Sqlite, and holds only the members the server calls.
// As with OleDb, parameters bind to the `?` marks by position; their names are ignored.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder jet = new DbConnectionStringBuilder();
            jet.ConnectionString = connectionString;
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = (string)jet["Data Source"];
            Sqlite = new SqliteConnection(sqlite.ConnectionString);
        }

        public void Open() { Sqlite.Open(); }
        public void Close() { Sqlite.Close(); }
        public void Dispose() { Sqlite.Dispose(); }
    }

    public sealed class OleDbCommand
    {
        readonly SqliteCommand command;
        public readonly OleDbParameterCollection Parameters;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            command = new SqliteCommand(cmdText, connection.Sqlite);
            Parameters = new OleDbParameterCollection(command.Parameters);
        }

        public OleDbDataReader ExecuteReader() { return new OleDbDataReader(command.ExecuteReader()); }
        public OleDbDataReader ExecuteReader(CommandBehavior behavior) { return new OleDbDataReader(command.ExecuteReader(behavior)); }
        public int ExecuteNonQuery() { return command.ExecuteNonQuery(); }
    }

    public sealed class OleDbParameterCollection
    {
        readonly SqliteParameterCollection parameters;

        internal OleDbParameterCollection(SqliteParameterCollection parameters) { this.parameters = parameters; }

        /// <summary>Adds the value unnamed, so that it binds to the next `?` whatever name it is given.</summary>
        public void AddWithValue(string parameterName, object value)
        {
            SqliteParameter parameter = new SqliteParameter();
            parameter.Value = value;
            parameters.Add(parameter);
        }
    }

    public sealed class OleDbDataReader : IDisposable
    {
        readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader) { this.reader = reader; }

        public object this[string name] { get { return reader[name]; } }
        public bool Read() { return reader.Read(); }
        public void Close() { reader.Close(); }
        public void Dispose() { reader.Dispose(); }
    }

    public sealed class OleDbDataAdapter
    {
        readonly string selectCommandText;
        readonly string selectConnectionString;

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
        {
            this.selectCommandText = selectCommandText;
            this.selectConnectionString = selectConnectionString;
        }

        public int Fill(DataTable dataTable)
        {
            using (OleDbConnection connection = new OleDbConnection(selectConnectionString))
                return new SqliteDataAdapter(new SqliteCommand(selectCommandText, connection.Sqlite)).Fill(dataTable);
        }
    }
}
