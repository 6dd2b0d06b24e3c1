using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Reflection;
using Microsoft.Data.Sqlite;
using ZenviRo.Droid.Library.Diagnostics.UnexpectedResults;

namespace ZenviRo.Droid.Library.ORM
{
	/// <summary>
	/// Active record over one table of SfaDb. The table is &lt;namespace&gt;_&lt;TYPE_NAME&gt; (CUS.Customer: CUS_CUSTOMER), or the one named by [Table];
	/// each public read-write property whose upper-snake name (IdCustomer: ID_CUSTOMER) is a column of the table maps to
	/// that column. The key is the property marked [Key], else Id&lt;TypeName&gt;.
	/// </summary>
	public abstract class DbObject<T> : CyrivexDbObject where T : DbObject<T>, new()
	{
		public static string TableName => DbMapper.TableOf(typeof(T));

		protected static SqliteDbHelper Db => DbUtils.SfaDb;

		public static T GetInstance(object id)
		{
			if (id == null)
				return null;
			return RetrieveFirst(DbMapper.KeyColumnOf(typeof(T)) + " = @p0", id);
		}

		public static List<T> RetrieveAll() => Retrieve(null);

		/// <summary>The rows that match the condition; its values are the parameters @p0, @p1...</summary>
		public static List<T> Retrieve(string where, params object[] values)
		{
			string sql = "SELECT * FROM " + TableName + (string.IsNullOrEmpty(where) ? "" : " WHERE " + where);
			return Query(sql, values);
		}

		public static T RetrieveFirst(string where, params object[] values) => Retrieve(where, values).FirstOrDefault();

		/// <summary>Rows of any select over this type's columns.</summary>
		public static List<T> Query(string sql, params object[] values) => DbMapper.Rows<T>(sql, values);

		public T GetCopy() => (T)MemberwiseClone();

		/// <summary>Checks the record before it is saved; adds what is wrong to Errors.</summary>
		protected virtual void Validate()
		{
		}

		/// <summary>Inserts the row, or replaces the row with the same key; a new row gets its key back.</summary>
		public virtual bool Save()
		{
			Errors.Clear();
			Validate();
			if (Errors.Count > 0)
				return false;
			DbMapper.Save(Db, this, TableName);
			return true;
		}

		public virtual void Delete()
		{
			PropertyInfo key = DbMapper.KeyPropertyOf(typeof(T));
			using (SqliteCommand command = DbMapper.Command(Db, "DELETE FROM " + TableName + " WHERE " + DbMapper.ColumnOf(key.Name) + " = @p0", key.GetValue(this)))
				command.ExecuteNonQuery();
		}
	}

	/// <summary>
	/// The mapping rules between entity types and SfaDb tables, and the value conversions.
	/// </summary>
	public static class DbMapper
	{
		static readonly Dictionary<string, HashSet<string>> columnsByTable = new Dictionary<string, HashSet<string>>();

		public static string ColumnOf(string propertyName)
		{
			var column = new System.Text.StringBuilder();
			for (int i = 0; i < propertyName.Length; i++)
			{
				char c = propertyName[i];
				if (i > 0 && char.IsUpper(c) && (!char.IsUpper(propertyName[i - 1]) || (i + 1 < propertyName.Length && char.IsLower(propertyName[i + 1]))))
					column.Append('_');
				column.Append(char.ToUpperInvariant(c));
			}
			return column.ToString();
		}

		public static string TableOf(Type type) =>
			type.GetCustomAttribute<System.ComponentModel.DataAnnotations.Schema.TableAttribute>()?.Name
				?? (type.Namespace == null ? "" : type.Namespace + "_") + ColumnOf(type.Name);

		public static PropertyInfo KeyPropertyOf(Type type)
		{
			PropertyInfo[] properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
			return properties.FirstOrDefault(p => p.IsDefined(typeof(KeyAttribute), true))
				?? properties.First(p => p.Name == "Id" + type.Name);
		}

		public static string KeyColumnOf(Type type) => ColumnOf(KeyPropertyOf(type).Name);

		public static HashSet<string> ColumnsOf(SqliteDbHelper db, string table)
		{
			lock (columnsByTable)
			{
				if (!columnsByTable.TryGetValue(table, out HashSet<string> columns) || columns.Count == 0)
				{
					columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
					using (SqliteCommand command = db.GetSqlStringCommand("SELECT name FROM pragma_table_info(@table)"))
					{
						command.Parameters.AddWithValue("@table", table);
						using (SqliteDataReader reader = command.ExecuteReader())
							while (reader.Read())
								columns.Add(reader.GetString(0));
					}
					columnsByTable[table] = columns;
				}
				return columns;
			}
		}

		public static SqliteCommand Command(SqliteDbHelper db, string sql, params object[] values)
		{
			SqliteCommand command = db.GetSqlStringCommand(sql);
			for (int i = 0; i < (values?.Length ?? 0); i++)
				command.Parameters.AddWithValue("@p" + i, ToDb(values[i]));
			return command;
		}

		public static object ToDb(object value)
		{
			switch (value)
			{
				case null: return DBNull.Value;
				case bool b: return b ? 1 : 0;
				case DateTime d: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
				case Enum e: return Convert.ToInt64(e);
				default: return value;
			}
		}

		/// <summary>The rows of a select, read as T by the mapping rules (T need not be a table).</summary>
		public static List<T> Rows<T>(string sql, params object[] values) where T : new()
		{
			var rows = new List<T>();
			using (SqliteCommand command = Command(DbUtils.SfaDb, sql, values))
			using (IDataReader reader = command.ExecuteReader())
				while (reader.Read())
					rows.Add(Read<T>(reader));
			return rows;
		}

		/// <summary>The first column of the first row; null for none or NULL.</summary>
		public static object Scalar(string sql, params object[] values)
		{
			using (SqliteCommand command = Command(DbUtils.SfaDb, sql, values))
			{
				object value = command.ExecuteScalar();
				return value is DBNull ? null : value;
			}
		}

		public static int Execute(string sql, params object[] values)
		{
			using (SqliteCommand command = Command(DbUtils.SfaDb, sql, values))
				return command.ExecuteNonQuery();
		}

		/// <summary>The first column of each row, as long? (null stays null).</summary>
		public static List<long?> Ids(string sql, params object[] values)
		{
			var ids = new List<long?>();
			using (SqliteCommand command = Command(DbUtils.SfaDb, sql, values))
			using (IDataReader reader = command.ExecuteReader())
				while (reader.Read())
					ids.Add(reader.IsDBNull(0) ? (long?)null : Convert.ToInt64(reader.GetValue(0)));
			return ids;
		}

		public static object FromDb(object value, Type type)
		{
			if (value == null || value is DBNull)
				return null;
			Type target = Nullable.GetUnderlyingType(type) ?? type;
			if (target.IsEnum)
				return Enum.ToObject(target, Convert.ToInt64(value));
			if (target == typeof(DateTime))
				return value is DateTime ? value : DateTime.Parse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);
			if (target == typeof(bool))
				return value is string s ? s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) : Convert.ToInt64(value) != 0;
			return Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
		}

		public static T Read<T>(IDataRecord record) where T : new()
		{
			var item = new T();
			Dictionary<string, PropertyInfo> properties = WritableProperties(typeof(T));
			for (int i = 0; i < record.FieldCount; i++)
				if (properties.TryGetValue(record.GetName(i), out PropertyInfo property))
					property.SetValue(item, FromDb(record.GetValue(i), property.PropertyType));
			return item;
		}

		static Dictionary<string, PropertyInfo> WritableProperties(Type type) =>
			type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
				.GroupBy(p => ColumnOf(p.Name))
				.ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);

		/// <summary>The database's tables (its own sqlite_ tables left out), by name.</summary>
		public static List<string> TablesOf(SqliteDbHelper db)
		{
			var tables = new List<string>();
			using (SqliteCommand command = db.GetSqlStringCommand("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%' ORDER BY name"))
			using (SqliteDataReader reader = command.ExecuteReader())
				while (reader.Read())
					tables.Add(reader.GetString(0));
			return tables;
		}

		/// <summary>Inserts one row; onConflict (REPLACE, IGNORE) says what a row with the same key does.</summary>
		public static void Insert(SqliteDbHelper db, string onConflict, string table, IList<string> columns, object[] values)
		{
			string sql = "INSERT OR " + onConflict + " INTO " + table + " (" + string.Join(", ", columns) + ") VALUES ("
				+ string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
			using (SqliteCommand command = Command(db, sql, values))
				command.ExecuteNonQuery();
		}

		public static void Save(SqliteDbHelper db, object item, string table)
		{
			HashSet<string> columns = ColumnsOf(db, table);
			PropertyInfo key = KeyPropertyOf(item.GetType());
			List<KeyValuePair<string, PropertyInfo>> mapped = WritableProperties(item.GetType())
				.Where(p => columns.Contains(p.Key) && !(p.Value == key && key.GetValue(item) == null))
				.ToList();
			Insert(db, "REPLACE", table, mapped.Select(p => p.Key).ToList(), mapped.Select(p => p.Value.GetValue(item)).ToArray());
			if (key.GetValue(item) == null)
				using (SqliteCommand command = db.GetSqlStringCommand("SELECT last_insert_rowid()"))
					key.SetValue(item, FromDb(command.ExecuteScalar(), key.PropertyType));
		}
	}
}
