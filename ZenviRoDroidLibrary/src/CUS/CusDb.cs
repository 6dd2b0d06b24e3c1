using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.Sqlite;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// Plain reads of SfaDb that give single values or id lists rather than entities.
	/// </summary>
	internal static class CusDb
	{
		/// <summary>The rows of a select, read as T by the mapping rules (T need not be a table).</summary>
		public static List<T> Rows<T>(string sql, params object[] values) where T : new()
		{
			var rows = new List<T>();
			using (SqliteCommand command = DbMapper.Command(DbUtils.SfaDb, sql, values))
			using (IDataReader reader = command.ExecuteReader())
				while (reader.Read())
					rows.Add(DbMapper.Read<T>(reader));
			return rows;
		}

		/// <summary>"@p{first}, @p{first+1}, ..." for an IN list of count values.</summary>
		public static string InList(int first, int count)
		{
			var names = new List<string>();
			for (int i = 0; i < count; i++)
				names.Add("@p" + (first + i));
			return names.Count == 0 ? "NULL" : string.Join(", ", names);
		}
	}
}
