/*
 * The first test writes a Cameras table into a temporary file and points the application database
 * at it. It then reads the rows back through the DML manager. The second test checks that a
 * creation time set on a MediaFile reads back unchanged.
 */
using System;
using System.Data.SQLite;
using System.IO;
using DatabaseManagerSQLite;
using MediaAnalyzerCore;
using Xunit;

public class StoreTests
{
    [Fact]
    public void DMLManagerReturnsTheRowsOfTheApplicationDatabase()
    {
        var path = Path.GetTempFileName();
        try
        {
            using (var connection = new SQLiteConnection("Data Source=" + path))
            {
                connection.Open();
                new SQLiteCommand("CREATE TABLE Cameras (Id INT, Name TEXT)", connection).ExecuteNonQuery();
                var insert = new SQLiteCommand("INSERT INTO Cameras VALUES (@id, @name)", connection);
                insert.Parameters.AddWithValue("@id", 5);
                insert.Parameters.AddWithValue("@name", "porch");
                insert.ExecuteNonQuery();
            }
            // DatabaseFile is static, so this path stays set for later code in the same process.
            ApplicationDatabaseManager.DatabaseFile = path;

            // The command has no connection, because FillDataSet supplies one to the file.
            var rows = ApplicationDatabaseManager.GetDMLManager().FillDataSet(new SQLiteCommand("SELECT Id, Name FROM Cameras")).Tables[0].Rows;

            Assert.Single(rows);
            Assert.Equal(5, rows[0]["Id"]);
            Assert.Equal("porch", rows[0]["Name"]);
        }
        finally
        {
            // Pooled connections can keep the file open, so the pools are cleared before the
            // delete.
            SQLiteConnection.ClearAllPools();
            File.Delete(path);
        }
    }

    [Fact]
    public void CreationTimeSetAsDateTimeReadsBackTheSame()
    {
        var created = new DateTime(2023, 7, 4, 21, 5, 30);
        var file = new MediaFile { FileCreationDateTime = created };
        Assert.Equal(created, file.FileCreationDateTime);
    }
}
