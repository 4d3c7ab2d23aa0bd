using System.Data;
using System.Data.SQLite;

namespace DatabaseManagerSQLite
{
    using Settings.DBPersisters;

    /// <summary>
    /// Runs statements on one SQLite database file.
    /// </summary>
    internal sealed class SQLiteDMLManager : IDMLManager
    {
        private readonly string m_DatabaseFile;

        /// <summary>
        /// Initializes a new instance of the SQLiteDMLManager class.
        /// </summary>
        /// <param name="databaseFile">The path of the database file.</param>
        internal SQLiteDMLManager(string databaseFile)
        {
            m_DatabaseFile = databaseFile;
        }

        /// <summary>
        /// Runs a command on a new connection to the file and returns its result. The rows live in
        /// the data set, so they stay usable after the connection is closed.
        /// </summary>
        public DataSet FillDataSet(SQLiteCommand command)
        {
            var builder = new SQLiteConnectionStringBuilder { DataSource = m_DatabaseFile };
            using (var connection = new SQLiteConnection(builder.ConnectionString))
            using (var adapter = new SQLiteDataAdapter(command))
            {
                command.Connection = connection;
                var dataSet = new DataSet();
                // The adapter opens the connection for the fill and closes it again.
                adapter.Fill(dataSet);
                return dataSet;
            }
        }
    }
}
