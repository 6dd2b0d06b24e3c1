using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace ZenviRo.Droid.Library.ORM
{
	/// <summary>
	/// One of the app's SQLite databases: its file, its schema script (embedded in the library) and one
	/// shared connection, opened on first use.
	/// </summary>
	public class SqliteDbHelper
	{
		readonly Func<string> filePath;
		readonly string schemaResource;
		readonly object connectionLock = new object();
		SqliteConnection connection;
		SqliteTransaction transaction;

		public SqliteDbHelper(Func<string> filePath, string schemaResource)
		{
			this.filePath = filePath;
			this.schemaResource = schemaResource;
		}

		public string FilePath => filePath();

		/// <summary>
		/// The script that creates the database; its PRAGMA user_version line is the schema version.
		/// </summary>
		public string SchemaScript
		{
			get
			{
				Assembly assembly = typeof(SqliteDbHelper).Assembly;
				using (Stream stream = assembly.GetManifestResourceStream(schemaResource))
				using (var reader = new StreamReader(stream))
					return reader.ReadToEnd();
			}
		}

		public long SchemaVersion => long.Parse(Regex.Match(SchemaScript, @"user_version\s*=\s*(\d+)").Groups[1].Value);

		public SqliteConnection Connection
		{
			get
			{
				lock (connectionLock)
				{
					if (connection == null)
					{
						Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
						connection = new SqliteConnection("Data Source=" + FilePath);
						connection.Open();
					}
					return connection;
				}
			}
		}

		public SqliteCommand GetSqlStringCommand(string commandText)
		{
			SqliteCommand command = Connection.CreateCommand();
			command.CommandText = commandText;
			// Commands made while a transaction is open take part in it.
			if (transaction?.Connection != null)
				command.Transaction = transaction;
			return command;
		}

		public IDataReader ExecuteReader(SqliteCommand command) => command.ExecuteReader();

		public int ExecuteNonQuery(SqliteCommand command) => command.ExecuteNonQuery();

		public object ExecuteScalar(SqliteCommand command) => command.ExecuteScalar();

		public SqliteTransaction BeginTransaction() => transaction = Connection.BeginTransaction();

		public void CloseConnection()
		{
			lock (connectionLock)
			{
				if (connection != null)
				{
					connection.Dispose();
					connection = null;
					// The file is released at once, so it can be deleted or replaced.
					SqliteConnection.ClearAllPools();
				}
			}
		}
	}
}
