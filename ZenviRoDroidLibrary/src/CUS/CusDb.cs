using System.Collections.Generic;

namespace CUS
{
	/// <summary>
	/// Pieces of SQL the CUS queries share.
	/// </summary>
	internal static class CusDb
	{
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
