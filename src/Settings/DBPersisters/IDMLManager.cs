using System.Data;
using System.Data.SQLite;

namespace Settings.DBPersisters
{
    /// <summary>
    /// Runs statements on a database.
    /// </summary>
    public interface IDMLManager
    {
        /// <summary>
        /// Runs a command and returns its result.
        /// </summary>
        /// <param name="command">The command; its connection is set by the manager.</param>
        /// <returns>A data set with the command's result sets.</returns>
        DataSet FillDataSet(SQLiteCommand command);
    }
}
