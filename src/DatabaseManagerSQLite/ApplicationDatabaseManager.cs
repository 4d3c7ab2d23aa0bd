namespace DatabaseManagerSQLite
{
    using Settings.DBPersisters;

    /// <summary>
    /// Gives access to the application's SQLite database.
    /// </summary>
    public static class ApplicationDatabaseManager
    {
        /// <summary>
        /// Gets or sets the path of the application's database file; a relative path is taken
        /// from the working folder.
        /// </summary>
        public static string DatabaseFile { get; set; } = "MediaAnalyzer.db"; //$NON-NLS-1$

        /// <summary>
        /// Gets the statement runner for the application's database.
        /// </summary>
        public static IDMLManager GetDMLManager()
        {
            return new SQLiteDMLManager(DatabaseFile);
        }
    }
}
