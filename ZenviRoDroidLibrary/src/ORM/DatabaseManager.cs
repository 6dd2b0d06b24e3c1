using System.Collections.Generic;
using System.IO;
using Microsoft.Data.Sqlite;

namespace ZenviRo.Droid.Library.ORM
{
	/// <summary>
	/// Creates, rebuilds, empties and deletes the app's databases from their schema scripts.
	/// </summary>
	public static class DatabaseManager
	{
		public enum DatabaseCreationType
		{
			/// <summary>Create the database if it is missing; an older schema is deleted and created again.</summary>
			DeleteExisting,
			/// <summary>Delete the database and create it again.</summary>
			ForceRebuild,
			/// <summary>Keep the schema, delete every row.</summary>
			Clear
		}

		public enum DatabaseCreateResult
		{
			ExistingDatabaseUsed,
			NewDatabaseCreated,
			ExistingDatabaseUpgraded,
			ScriptsExecuted
		}

		public static DatabaseCreateResult CreateDatabase(SqliteDbHelper dbHelper, DatabaseCreationType databaseCreationType)
		{
			lock (dbHelper)
			{
				switch (databaseCreationType)
				{
					case DatabaseCreationType.ForceRebuild:
						DeleteDatabase(dbHelper);
						RunSchemaScript(dbHelper);
						return DatabaseCreateResult.NewDatabaseCreated;

					case DatabaseCreationType.Clear:
						if (!File.Exists(dbHelper.FilePath))
						{
							RunSchemaScript(dbHelper);
							return DatabaseCreateResult.NewDatabaseCreated;
						}
						DeleteAllRows(dbHelper);
						return DatabaseCreateResult.ScriptsExecuted;

					default:
						if (!File.Exists(dbHelper.FilePath))
						{
							RunSchemaScript(dbHelper);
							return DatabaseCreateResult.NewDatabaseCreated;
						}
						if (UserVersion(dbHelper) == dbHelper.SchemaVersion)
							return DatabaseCreateResult.ExistingDatabaseUsed;

						DeleteDatabase(dbHelper);
						RunSchemaScript(dbHelper);
						return DatabaseCreateResult.ExistingDatabaseUpgraded;
				}
			}
		}

		public static void DeleteDatabase(SqliteDbHelper dbHelper)
		{
			dbHelper.CloseConnection();
			if (File.Exists(dbHelper.FilePath))
				File.Delete(dbHelper.FilePath);
		}

		/// <summary>
		/// True when the business database holds a received data set (its user).
		/// </summary>
		public static bool DoesTextDataExist()
		{
			if (!File.Exists(DbUtils.SfaDb.FilePath))
				return false;

			using (SqliteCommand command = DbUtils.SfaDb.GetSqlStringCommand("SELECT EXISTS (SELECT 1 FROM SEC_USER)"))
				return (long)DbUtils.SfaDb.ExecuteScalar(command) == 1;
		}

		/// <summary>
		/// Empties the business tables before a new data set is written; rows the device has not sent
		/// yet, and the lines of such documents, stay unless deleteUnsentData.
		/// </summary>
		public static void ExecuteSfaDbDeleteTableScripts(bool deleteUnsentData)
		{
			SqliteDbHelper dbHelper = DbUtils.SfaDb;
			List<string> tables = DbMapper.TablesOf(dbHelper);

			using (SqliteTransaction transaction = dbHelper.BeginTransaction())
			{
				foreach (string table in tables)
				{
					bool keepsUnsent = !deleteUnsentData && DbMapper.ColumnsOf(dbHelper, table).Contains("VR_FL_SENT");
					string unsentLines = deleteUnsentData ? null : Transfer.DataManager.OfUnsentDocument(table);
					using (SqliteCommand command = dbHelper.GetSqlStringCommand($"DELETE FROM \"{table}\"" + (keepsUnsent ? " WHERE VR_FL_SENT = 1" : unsentLines != null ? " WHERE NOT (" + unsentLines + ")" : "")))
						command.ExecuteNonQuery();
				}
				transaction.Commit();
			}
		}

		static void RunSchemaScript(SqliteDbHelper dbHelper)
		{
			using (SqliteTransaction transaction = dbHelper.BeginTransaction())
			using (SqliteCommand command = dbHelper.GetSqlStringCommand(dbHelper.SchemaScript))
			{
				command.Transaction = transaction;
				command.ExecuteNonQuery();
				transaction.Commit();
			}
		}

		static long UserVersion(SqliteDbHelper dbHelper)
		{
			using (SqliteCommand command = dbHelper.GetSqlStringCommand("PRAGMA user_version"))
				return (long)command.ExecuteScalar();
		}

		static void DeleteAllRows(SqliteDbHelper dbHelper)
		{
			List<string> tables = DbMapper.TablesOf(dbHelper);

			using (SqliteTransaction transaction = dbHelper.BeginTransaction())
			{
				foreach (string table in tables)
					using (SqliteCommand command = dbHelper.GetSqlStringCommand($"DELETE FROM \"{table}\""))
					{
						command.Transaction = transaction;
						command.ExecuteNonQuery();
					}
				transaction.Commit();
			}
		}
	}
}
