using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;

namespace ZenviRo.Droid.Library.ORM
{
	/// <summary>
	/// Writes the data set the back end sent into the local tables: each table's rows, in one
	/// transaction. Columns the local table does not have are left out; tables it does not know are
	/// skipped. A row the device changed and has not sent yet stays as the device has it.
	/// </summary>
	public class DataProcessor
	{
		readonly Dictionary<string, List<Dictionary<string, object>>> data;

		public event EventHandler DataProcessStarted;

		/// <summary>Raised with the error's text when the data could not be written.</summary>
		public event EventHandler<string> DataProcessingError;

		public DataProcessor(Dictionary<string, List<Dictionary<string, object>>> data)
		{
			this.data = data ?? new Dictionary<string, List<Dictionary<string, object>>>();
		}

		public async Task ProcessDataAsync()
		{
			DataProcessStarted?.Invoke(this, EventArgs.Empty);
			try
			{
				await Task.Run(() => Process());
			}
			catch (Exception ex)
			{
				DataProcessingError?.Invoke(this, ex.GetDetailedMessage());
			}
		}

		void Process()
		{
			SqliteDbHelper db = DbUtils.SfaDb;
			using (SqliteTransaction transaction = db.BeginTransaction())
			{
				foreach (KeyValuePair<string, List<Dictionary<string, object>>> table in data)
				{
					HashSet<string> columns = DbMapper.ColumnsOf(db, table.Key);
					if (columns.Count == 0)
						continue;
					foreach (Dictionary<string, object> row in table.Value)
					{
						List<string> names = row.Keys.Where(columns.Contains).ToList();
						DbMapper.Insert(db, "IGNORE", table.Key, names, names.Select(n => row[n]).ToArray());
					}
				}
				// A visit of today marks its customer as visited, as the device's own visit does.
				DbMapper.Execute("UPDATE CUS_CUSTOMER SET VR_FL_VISITED = 1 WHERE ID_CUSTOMER IN (SELECT ID_CUSTOMER FROM PDA_VISIT WHERE date(DT_VISIT_START) = date('now', 'localtime'))");
				transaction.Commit();
			}
		}
	}
}
