// Stand-in for the SQL Server client (System.Data.SqlClient): SQL Server can't be had here, so each
// call that App_Code makes is handed on to MariaDB through MySqlConnector. Only the called members.
// The LocalDB connection string is not used: the MariaDB one comes from the setting HEALTHCARE_DB,
// else the local server's socket as the current OS user and database Healthcare.
using System.Data;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public class SqlConnection
    {
        internal readonly MySqlConnection Inner;

        /// <summary>
        /// doct_Cate returns the registered speciality, so this lists only the Cardiology
        /// questions, including the one submitted above.
        /// </summary>
        public SqlConnection(string connectionString)
        {
            Inner = new MySqlConnection(Environment.GetEnvironmentVariable("HEALTHCARE_DB")
                ?? "Server=/run/mysqld/mysqld.sock;Protocol=Unix;User ID=" + Environment.UserName + ";Database=Healthcare");
            // SQL Server mode, so that names quoted in [brackets] read as written.
            Inner.StateChange += (s, e) =>
            {
                if (e.CurrentState == ConnectionState.Open)
                    new MySqlCommand("SET sql_mode = 'MSSQL'", Inner).ExecuteNonQuery();
            };
        }

        public void Open() => Inner.Open();
        public void Close() => Inner.Close();
    }

    public class SqlCommand
    {
        internal readonly MySqlCommand Inner;

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            Inner = new MySqlCommand(cmdText, connection.Inner);
        }

        public CommandType CommandType { get => Inner.CommandType; set => Inner.CommandType = value; }
        /// <summary>
        /// Parameters here is a MySqlParameterCollection, not the SqlParameterCollection that the
        /// real SqlCommand exposes.
        /// </summary>
        public MySqlParameterCollection Parameters => Inner.Parameters;
        public int ExecuteNonQuery() => Inner.ExecuteNonQuery();
    }

    public class SqlDataAdapter
    {
        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            SelectCommand = new SqlCommand(selectCommandText, selectConnection);
        }

        public SqlCommand SelectCommand { get; set; }
        public int Fill(DataTable dataTable) => new MySqlDataAdapter(SelectCommand.Inner).Fill(dataTable);
    }
}
