using System.IO;
using Microsoft.Data.Sqlite;
using Xunit;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;
using static ZenviRo.Droid.Library.ORM.DatabaseManager;

namespace ZenviRo.Tests.Library
{
    [Collection("device")]
    public class DatabaseManagerTests
    {
        public DatabaseManagerTests()
        {
            // xUnit builds a new instance for each test, so every test starts with a fresh
            // context.
            Global.Context = new Android.App.Activity();
        }

        static void AddUser()
        {
            using (SqliteCommand command = DbUtils.SfaDb.GetSqlStringCommand("INSERT INTO SEC_USER (ID_USER, DS_USER) VALUES (@id, @user)"))
            {
                command.Parameters.AddWithValue("@id", 7);
                command.Parameters.AddWithValue("@user", "ahmet");
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void StartCreatesTheDatabaseOnceAndAnOlderSchemaAgain()
        {
            // With no file left, the first create reports NewDatabaseCreated.
            DeleteDatabase(DbUtils.SfaDb);

            Assert.Equal(DatabaseCreateResult.NewDatabaseCreated, CreateDatabase(DbUtils.SfaDb, DatabaseCreationType.DeleteExisting));
            // A fresh schema holds no rows; a single SEC_USER row is enough to make
            // DoesTextDataExist true.
            Assert.False(DoesTextDataExist());
            AddUser();
            Assert.True(DoesTextDataExist());
            // A file at the current schema is kept with its rows, even with DeleteExisting.
            Assert.Equal(DatabaseCreateResult.ExistingDatabaseUsed, CreateDatabase(DbUtils.SfaDb, DatabaseCreationType.DeleteExisting));
            Assert.True(DoesTextDataExist());

            // A user_version of 0 makes the schema look older, so the next create upgrades it and
            // the rows are gone.
            using (SqliteCommand command = DbUtils.SfaDb.GetSqlStringCommand("PRAGMA user_version = 0"))
                command.ExecuteNonQuery();
            Assert.Equal(DatabaseCreateResult.ExistingDatabaseUpgraded, CreateDatabase(DbUtils.SfaDb, DatabaseCreationType.DeleteExisting));
            Assert.False(DoesTextDataExist());
        }

        [Fact]
        public void RebuildAndClearEmptyTheDatabase()
        {
            CreateDatabase(DbUtils.SfaDb, DatabaseCreationType.ForceRebuild);
            AddUser();
            // Clear keeps the file and runs the scripts, emptying it; ForceRebuild creates the
            // file anew whatever it holds.
            Assert.Equal(DatabaseCreateResult.ScriptsExecuted, CreateDatabase(DbUtils.SfaDb, DatabaseCreationType.Clear));
            Assert.False(DoesTextDataExist());

            AddUser();
            Assert.Equal(DatabaseCreateResult.NewDatabaseCreated, CreateDatabase(DbUtils.SfaDb, DatabaseCreationType.ForceRebuild));
            Assert.False(DoesTextDataExist());

            // The photo database is a file of its own at PhotoDbFileFullPath.
            DeleteDatabase(DbUtils.PhotoDb);
            Assert.Equal(DatabaseCreateResult.NewDatabaseCreated, CreateDatabase(DbUtils.PhotoDb, DatabaseCreationType.DeleteExisting));
            Assert.True(File.Exists(FileUtils.PhotoDbFileFullPath));
        }
    }
}
