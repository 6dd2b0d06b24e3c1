using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Data.Sqlite;
using ZenviRo.Droid.Library.ORM;

namespace ZenviRo.Droid.Library.Transfer
{
	/// <summary>
	/// The local side of the transfer: which rows are not yet sent, and marking them sent. A row is
	/// known by its DS_UNIQUE_KEY, or by its key column where the table has none.
	/// </summary>
	public static class DataManager
	{
		const string SentColumn = "VR_FL_SENT";

		static SqliteDbHelper Db => DbUtils.SfaDb;

		/// <summary>The lines of documents, which have no sent flag: they go with their unsent document.</summary>
		static readonly (string Document, string Lines)[] DocumentLines =
		{
			("MEM_ORDER_HEADER", "MEM_ORDER_DETAIL"), ("MEM_AUDIT", "MEM_AUDIT_DETAIL"), ("POS_TRANSACTION", "POS_TRANSACTION_DETAIL"),
			("ACC_CASH_ORDER", "ACC_CASH_ORDER_DETAIL"), ("VDO_TRANSACTION", "VDO_TRANSACTION_PRODUCT"), ("VDO_TRANSACTION", "VDO_TRANSACTION_ATTRIBUTE"),
			("STO_CUSTOMER_BALANCE", "STO_CUSTOMER_BALANCE_DETAIL")
		};

		/// <summary>Postponed orders, their lines and promotions stay on the device until they are released.</summary>
		static readonly Dictionary<string, string> HeldRows = new Dictionary<string, string>
		{
			["ORD_ORDER"] = "FL_POSTPONED = 1",
			["ORD_ORDER_DETAIL"] = "ID_ORDER IN (SELECT ID_ORDER FROM ORD_ORDER WHERE FL_POSTPONED = 1)",
			["ORD_ORDER_DETAIL_PROMO"] = "ID_ORDER_DETAIL IN (SELECT ID_ORDER_DETAIL FROM ORD_ORDER_DETAIL WHERE ID_ORDER IN (SELECT ID_ORDER FROM ORD_ORDER WHERE FL_POSTPONED = 1))"
		};

		/// <summary>The tables of the business database whose rows the device sends.</summary>
		static List<string> SentTables()
		{
			return DbMapper.TablesOf(Db).Where(t => DbMapper.ColumnsOf(Db, t).Contains(SentColumn)).ToList();
		}

		/// <summary>The condition of the table's rows that go at the next send.</summary>
		static string Unsent(string table)
		{
			return SentColumn + " = 0" + (HeldRows.TryGetValue(table, out string held) ? " AND NOT (" + held + ")" : "");
		}

		/// <summary>The table's key column.</summary>
		static string KeyColumn(string table)
		{
			using (SqliteCommand command = Db.GetSqlStringCommand("SELECT name FROM pragma_table_info(@table) WHERE pk = 1"))
			{
				command.Parameters.AddWithValue("@table", table);
				return (string)command.ExecuteScalar();
			}
		}

		/// <summary>The column that tells the rows of the table apart.</summary>
		static string RowKeyColumn(string table)
		{
			return DbMapper.ColumnsOf(Db, table).Contains("DS_UNIQUE_KEY") ? "DS_UNIQUE_KEY" : KeyColumn(table);
		}

		/// <summary>The condition of the lines of unsent documents; null for a table that holds no document's lines.</summary>
		internal static string OfUnsentDocument(string lines)
		{
			string document = DocumentLines.FirstOrDefault(d => d.Lines == lines).Document;
			return document == null ? null : KeyColumn(document) + " IN (SELECT " + KeyColumn(document) + " FROM " + document + " WHERE " + Unsent(document) + ")";
		}

		public static bool IsDatabaseContainsUnsentData()
		{
			foreach (string table in SentTables())
				using (SqliteCommand command = Db.GetSqlStringCommand("SELECT EXISTS (SELECT 1 FROM " + table + " WHERE " + Unsent(table) + ")"))
					if (Convert.ToInt64(command.ExecuteScalar()) == 1)
						return true;
			return false;
		}

		/// <summary>Adds the rows the query reads to the data, under the table, when there are any.</summary>
		static void AddRows(Dictionary<string, List<Dictionary<string, object>>> data, string table, string sql)
		{
			var rows = new List<Dictionary<string, object>>();
			using (SqliteCommand command = Db.GetSqlStringCommand(sql))
			using (IDataReader reader = command.ExecuteReader())
				while (reader.Read())
				{
					var row = new Dictionary<string, object>();
					for (int i = 0; i < reader.FieldCount; i++)
						row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
					rows.Add(row);
				}
			if (rows.Count > 0)
				data[table] = rows;
		}

		/// <summary>The rows not yet sent, per table, as column-value pairs; a document's lines follow it.</summary>
		internal static Dictionary<string, List<Dictionary<string, object>>> GetUnsentData()
		{
			var data = new Dictionary<string, List<Dictionary<string, object>>>();
			foreach (string table in SentTables())
			{
				AddRows(data, table, "SELECT * FROM " + table + " WHERE " + Unsent(table));
				foreach (var document in DocumentLines.Where(d => d.Document == table))
					AddRows(data, document.Lines, "SELECT * FROM " + document.Lines + " WHERE " + OfUnsentDocument(document.Lines));
			}
			return data;
		}

		/// <summary>Sets the row's sent flag.</summary>
		public static void MarkAsSent(string table, string uniqueKey, bool sent)
		{
			using (SqliteCommand command = DbMapper.Command(Db, "UPDATE " + table + " SET " + SentColumn + " = @p0 WHERE " + RowKeyColumn(table) + " = @p1", sent, uniqueKey))
				command.ExecuteNonQuery();
		}

		/// <summary>Marks the rows the back end accepted as sent.</summary>
		public static void UpdateSentData(List<TransferToBackEndResult> results)
		{
			if (results == null)
				return;
			using (SqliteTransaction transaction = Db.BeginTransaction())
			{
				List<string> sentTables = SentTables();
				foreach (TransferToBackEndResult result in results.Where(r => r.IsSuccess && sentTables.Contains(r.TableName)))
					MarkAsSent(result.TableName, result.UniqueKey, true);
				transaction.Commit();
			}
		}

		/// <summary>The table whose rows hold the photos of the type.</summary>
		internal static string PhotoTableOf(TransferPhotoTypes photoType)
		{
			switch (photoType)
			{
				case TransferPhotoTypes.Photo:
				case TransferPhotoTypes.Common:
				case TransferPhotoTypes.PHOTO:
					return "MEM_AUDIT_PHOTO";
				case TransferPhotoTypes.ActivityDetail:
					return "PDA_PHOTO_ACTIVITY_DETAIL";
				case TransferPhotoTypes.Task:
					return "TSM_TASK_PHOTO";
				case TransferPhotoTypes.TaskCustomer:
				case TransferPhotoTypes.TaskCustomerPhoto:
					return "TSM_TASK_CUSTOMER_PHOTO";
				case TransferPhotoTypes.SurveyResultDetail:
				case TransferPhotoTypes.ResultDetailPhoto:
					return "SUR_RESULT_DETAIL_PHOTO";
				case TransferPhotoTypes.AEP:
				case TransferPhotoTypes.AepPlanogramPhoto:
					return "SUR_RESULT_AEP_PLANOGRAM_DETAIL_PHOTO";
				default:
					return "SUR_AEP_PLANOGRAM_DETAIL";
			}
		}
	}
}
