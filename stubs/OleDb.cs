// Stand-in for the System.Data.OleDb classes that NorleRio's SqlStmt calls. Mono leaves OleDb
// unimplemented, so each call is handed on to MariaDB through the MySqlConnector package in place
// of SQL Server.
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal MySqlConnection connection;

        public OleDbConnection(string connectionString)
        {
            // MySqlConnector takes the same keys, less the OLE DB provider.
            connection = new MySqlConnection(Regex.Replace(connectionString, @"Provider=[^;]*;?", "", RegexOptions.IgnoreCase));
        }

        public ConnectionState State
        {
            get { return connection.State; }
        }

        public void Open()
        {
            connection.Open();
        }

        public void Close()
        {
            connection.Close();
        }

        public void Dispose()
        {
            connection.Dispose();
        }
    }

    public class OleDbCommand : IDisposable
    {
        private MySqlCommand command;
        private OleDbParameterCollection parameters;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            command = new MySqlCommand(commandText, connection.connection);
            parameters = new OleDbParameterCollection(command.Parameters);
        }

        public string CommandText
        {
            get { return command.CommandText; }
            set { command.CommandText = value; }
        }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(command.ExecuteReader());
        }

        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }

        public void Dispose()
        {
            command.Dispose();
        }
    }

    // OLE DB binds ? markers by position, so one name may be added more than once.
    public class OleDbParameterCollection
    {
        private MySqlParameterCollection parameters;

        internal OleDbParameterCollection(MySqlParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        public void AddWithValue(string name, object value)
        {
            // The name is dropped and a nameless MySqlParameter is added, so values bind to ?
            // markers only by their order. The System.Data.OleDb method also keeps the name and
            // returns the new parameter, while this one returns nothing.
            parameters.Add(new MySqlParameter { Value = value });
        }

        public void Clear()
        {
            parameters.Clear();
        }
    }

    public class OleDbDataReader
    {
        private MySqlDataReader reader;

        internal OleDbDataReader(MySqlDataReader reader)
        {
            this.reader = reader;
        }

        public object this[string name]
        {
            get { return reader[name]; }
        }

        public bool IsClosed
        {
            get { return reader.IsClosed; }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public void Close()
        {
            reader.Close();
        }
    }
}
