using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Microsoft.Data.Sqlite;
using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>
	/// Plain reads and writes of SfaDb for the TSM and PDA types: single values, id lists, and the
	/// loading of a stored row into an object made with its id.
	/// </summary>
	internal static class TsmDb
	{
		/// <summary>
		/// Copies the column values of the stored row with the key id into target; target keeps its
		/// values when there is no such row.
		/// </summary>
		public static void Load<T>(T target, object id) where T : DbObject<T>, new()
		{
			T row = DbObject<T>.GetInstance(id);
			if (row == null)
				return;
			HashSet<string> columns = DbMapper.ColumnsOf(DbUtils.SfaDb, DbObject<T>.TableName);
			foreach (PropertyInfo property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && columns.Contains(DbMapper.ColumnOf(p.Name))))
				property.SetValue(target, property.GetValue(row));
		}
	}
}
